/*
 * Exposes two GameFrameLua.ByteArrayUtils helpers to Lua as a static library named ByteArrayUtils.
 * Each helper converts its input to a LuaByteBuffer and pushes that buffer back to the script.
 */
using System;
using GameFrameLua;

public class GameFrameLua_ByteArrayUtilsWrap 
{
	public static void Register(LuaInterface.LuaState L)
    {
		// BeginStaticLibs creates a plain table rather than a class, so scripts call these as
		// ByteArrayUtils.toByteBuffer(x) with no instance.
		L.BeginStaticLibs("ByteArrayUtils");
		L.RegFunction("toByteBuffer", new LuaInterface.LuaCSFunction(toByteBuffer));
		L.RegFunction("getLuaBytes", new LuaInterface.LuaCSFunction(getLuaBytes));
		L.EndStaticLibs();
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int toByteBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			LuaInterface.LuaByteBuffer o = GameFrameLua.ByteArrayUtils.toByteBuffer(arg0);
            LuaInterface.ToLua.Push(L, o);
			
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getLuaBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single argument must be a UnityEngine.TextAsset; any other object type makes
			// CheckObject raise a Lua error.
			UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TextAsset));
			LuaInterface.LuaByteBuffer o = GameFrameLua.ByteArrayUtils.getLuaBytes(arg0);
            LuaInterface.ToLua.Push(L, o);
			
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
