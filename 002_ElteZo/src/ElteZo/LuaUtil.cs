using LuaFramework;

namespace ElteZo
{
    public static class LuaUtil
    {
        /// <summary>
        /// Calls tableName.funcName(args...) in the game's Lua state (no self argument). Returns
        /// null when the function is not found.
        /// </summary>
        public static object[] CallFunc(string tableName, string funcName, params object[] args)
        {
            return ULuaManager.instance.CallFunction(tableName + "." + funcName, args);
        }
    }
}
