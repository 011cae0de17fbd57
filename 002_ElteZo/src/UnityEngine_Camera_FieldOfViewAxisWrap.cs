/*
 * Exposes Camera.FieldOfViewAxis to Lua: Register builds an enum table with Vertical and
 * Horizontal entries and an IntToEnum converter. It then installs CheckType and Push in the
 * generic TypeTraits and StackTraits slots, so other wrappers can test and push this enum type.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UnityEngine_Camera_FieldOfViewAxisWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Camera.FieldOfViewAxis));
		L.RegVar("Vertical", get_Vertical, null);
		L.RegVar("Horizontal", get_Horizontal, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Camera.FieldOfViewAxis>.Check = CheckType;
		StackTraits<UnityEngine.Camera.FieldOfViewAxis>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Camera.FieldOfViewAxis arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Camera.FieldOfViewAxis), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Vertical(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.FieldOfViewAxis.Vertical);
		// Returning 1 tells Lua that one value was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Horizontal(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.FieldOfViewAxis.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and the double is truncated toward zero, so 1.7
		// becomes 1; no range check follows.
		UnityEngine.Camera.FieldOfViewAxis arg0 = (UnityEngine.Camera.FieldOfViewAxis)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
