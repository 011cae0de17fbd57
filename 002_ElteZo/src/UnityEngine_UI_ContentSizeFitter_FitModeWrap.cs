/*
 * Gives Lua read-only access to the ContentSizeFitter.FitMode values, plus an IntToEnum function
 * that turns a number into this enum. Register must run before Lua uses the table, since it also
 * sets the shared check and push hooks for this type.
 */
using System;
using LuaInterface;
using UnityEngine.UI;

public class UnityEngine_UI_ContentSizeFitter_FitModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.ContentSizeFitter.FitMode));
		L.RegVar("Unconstrained", get_Unconstrained, null);
		L.RegVar("MinSize", get_MinSize, null);
		L.RegVar("PreferredSize", get_PreferredSize, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Once these hooks are set, generic argument checks and pushes for FitMode go through
		// CheckType and Push.
		TypeTraits<UnityEngine.UI.ContentSizeFitter.FitMode>.Check = CheckType;
		StackTraits<UnityEngine.UI.ContentSizeFitter.FitMode>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.UI.ContentSizeFitter.FitMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.ContentSizeFitter.FitMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unconstrained(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.Unconstrained);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinSize(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.MinSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreferredSize(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.PreferredSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional argument such as 1.9 becomes 1. The cast to FitMode accepts any integer,
		// including ones with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.ContentSizeFitter.FitMode o = (UnityEngine.UI.ContentSizeFitter.FitMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
