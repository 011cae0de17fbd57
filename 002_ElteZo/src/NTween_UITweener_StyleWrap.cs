/*
 * Publishes the NTween.UITweener.Style enum to Lua the same way the Method wrapper does. Register
 * builds an enum table holding read-only Once, Loop and PingPong entries and an IntToEnum
 * converter, then installs the type check and push hooks for Style.
 */
using System;
using LuaInterface;

public class NTween_UITweener_StyleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(NTween.UITweener.Style));
		L.RegVar("Once", get_Once, null);
		L.RegVar("Loop", get_Loop, null);
		L.RegVar("PingPong", get_PingPong, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<NTween.UITweener.Style>.Check = CheckType;
		StackTraits<NTween.UITweener.Style>.Push = Push;
	}

	private static void Push(IntPtr L, NTween.UITweener.Style arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(NTween.UITweener.Style), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Once(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Style.Once);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Loop(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Style.Loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PingPong(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Style.PingPong);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Non-numeric input reads as 0 and fractions truncate, so 2.5 yields the Style carrying 2.
		// Numbers outside the named values are cast as they are.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, (NTween.UITweener.Style)arg);
		return 1;
	}
}
