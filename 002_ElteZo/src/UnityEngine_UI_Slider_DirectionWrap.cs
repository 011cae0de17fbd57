/*
 * Exposes the Slider.Direction enum to Lua. Register opens an enum table, binds the four members
 * as variables with getters and no setters, and adds IntToEnum. It then sets the type's check and
 * push delegates, so generic marshalling of this enum goes through CheckType and Push.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Slider_DirectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Slider.Direction));
		L.RegVar("LeftToRight", get_LeftToRight, null);
		L.RegVar("RightToLeft", get_RightToLeft, null);
		L.RegVar("BottomToTop", get_BottomToTop, null);
		L.RegVar("TopToBottom", get_TopToBottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.UI.Slider.Direction>.Check = CheckType;
		StackTraits<UnityEngine.UI.Slider.Direction>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.UI.Slider.Direction arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Slider.Direction), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LeftToRight(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.Slider.Direction.LeftToRight);
		// Returning 1 tells Lua that one result was pushed; the other getters follow the same
		// pattern.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RightToLeft(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.Slider.Direction.RightToLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BottomToTop(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.Slider.Direction.BottomToTop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopToBottom(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.UI.Slider.Direction.TopToBottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the cast truncates it, so 2.9 becomes 2. Numbers
		// outside the four members become unnamed enum values.
		UnityEngine.UI.Slider.Direction arg0 = (UnityEngine.UI.Slider.Direction)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
