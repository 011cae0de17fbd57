/*
 * Exposes Camera.GateFitMode to Lua as an enum table with five constant entries and an IntToEnum
 * converter. Register fills the table between BeginEnum and EndEnum, then stores CheckType and
 * Push in the generic TypeTraits and StackTraits slots. Other wrappers use those slots to check
 * and push GateFitMode values.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UnityEngine_Camera_GateFitModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Camera.GateFitMode));
		// Each RegVar passes a null setter, so Lua is given only a getter for these five values.
		L.RegVar("Vertical", get_Vertical, null);
		L.RegVar("Horizontal", get_Horizontal, null);
		L.RegVar("Fill", get_Fill, null);
		L.RegVar("Overscan", get_Overscan, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Camera.GateFitMode>.Check = CheckType;
		StackTraits<UnityEngine.Camera.GateFitMode>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Camera.GateFitMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Camera.GateFitMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Vertical(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.GateFitMode.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Horizontal(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.GateFitMode.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fill(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.GateFitMode.Fill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Overscan(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.GateFitMode.Overscan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.GateFitMode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number, and the cast truncates, so 3.9 becomes 3. Any
		// int is accepted, even one that no named member has.
		UnityEngine.Camera.GateFitMode arg0 = (UnityEngine.Camera.GateFitMode)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
