/*
 * Gathers Lua source and resource locations plus debugger switches in one static class; the path
 * properties are read from GameFrameLuaConfig on each access.
 */
using ElteZo;
using System.Collections.Generic;
using LuaFramework;

public static class LuaConst
{
    public static string luaDir { get {return GameFrameLuaConfig.Instance.EditorConfig.FrameLuaSourceDir();} } //lua逻辑代码目录
    public static string toluaDir { get {return GameFrameLuaConfig.Instance.EditorConfig.ToLuaSourceDir();} } //toLua脚本目录

    /// <summary>
    /// Returns a list, so project Lua code may come from several directories.
    /// </summary>
    public static List<string> luaGameDir { get {return GameFrameLuaConfig.Instance.EditorConfig.GameLuaSourceDir();} } // 项目的lua源码目录

    public static string luaResDir { get { return GameFrameLuaConfig.Instance.RuntimeConfig.LuaResDir(); } } //lua资源目录
    
    public static string osDir = "Android";

    /// <summary>
    /// A field initializer, evaluated once when LuaConst is first used, so later changes to the
    /// runtime configuration do not update it.
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/"; //-- zerobranestudio 目录
    /// <summary>
    /// All three switches default to false.
    /// </summary>
    public static bool openLuaSocket = false; //是否打开Lua Socket库
    public static bool openLuaDebugger = false; //是否连接断点调试器
    public static bool openZbsDebugger = false; //是否连接断点调试器
}
