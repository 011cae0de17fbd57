/*
 * Exposes the Texture2D.EXRFlags enum to Lua. Register builds an enum table on the given LuaState
 * with a getter for each of five members and an IntToEnum converter, then stores CheckType and
 * Push as the TypeTraits and StackTraits hooks for this enum type.
 */
using System;
using LuaInterface;

public class UnityEngine_Texture2D_EXRFlagsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The registrations below are placed between BeginEnum and EndEnum, which bracket this
		// enum's table.
		L.BeginEnum(typeof(UnityEngine.Texture2D.EXRFlags));
		// The setter is null, so Lua can read each member but no setter is registered.
		L.RegVar("None", get_None, null);
		L.RegVar("OutputAsFloat", get_OutputAsFloat, null);
		L.RegVar("CompressZIP", get_CompressZIP, null);
		L.RegVar("CompressRLE", get_CompressRLE, null);
		L.RegVar("CompressPIZ", get_CompressPIZ, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Texture2D.EXRFlags>.Check = CheckType;
		StackTraits<UnityEngine.Texture2D.EXRFlags>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Texture2D.EXRFlags arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Texture2D.EXRFlags), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Texture2D.EXRFlags.None);
		// Returning 1 tells Lua that one value was left on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutputAsFloat(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Texture2D.EXRFlags.OutputAsFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompressZIP(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Texture2D.EXRFlags.CompressZIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompressRLE(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Texture2D.EXRFlags.CompressRLE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompressPIZ(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Texture2D.EXRFlags.CompressPIZ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from argument 1 is truncated by the cast, so 2.7 becomes 2, and any integer
		// is cast without checking it against the members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Texture2D.EXRFlags o = (UnityEngine.Texture2D.EXRFlags)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
