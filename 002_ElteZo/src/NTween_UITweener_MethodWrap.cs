/*
 * Exposes the NTween.UITweener.Method enum to Lua through the LuaInterface binding layer. Register
 * opens an enum table and adds one read-only entry for each named value, plus an IntToEnum
 * converter. It then closes the table and installs the check and push hooks that generic
 * marshalling uses for this enum type. Each entry is backed by a static callback that pushes one
 * enum value onto the Lua stack and reports one result. Register has to run on the LuaState before
 * Lua code reads these entries.
 */
using System;
using LuaInterface;

public class NTween_UITweener_MethodWrap
{
	/// <summary>
	/// Every RegVar call sits between BeginEnum and EndEnum so the names land in this enum's table.
	/// Passing null as the setter gives each name a getter only.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(NTween.UITweener.Method));
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("EaseIn", get_EaseIn, null);
		L.RegVar("EaseOut", get_EaseOut, null);
		L.RegVar("EaseInOut", get_EaseInOut, null);
		L.RegVar("BounceIn", get_BounceIn, null);
		L.RegVar("BounceOut", get_BounceOut, null);
		L.RegVar("EaseInOutQuint", get_EaseInOutQuint, null);
		L.RegVar("EaseInCubic", get_EaseInCubic, null);
		L.RegVar("EaseOutCubic", get_EaseOutCubic, null);
		L.RegVar("EaseInOutCubic", get_EaseInOutCubic, null);
		L.RegVar("EaseInQuart", get_EaseInQuart, null);
		L.RegVar("EaseOutQuart", get_EaseOutQuart, null);
		L.RegVar("EaseInOutQuart", get_EaseInOutQuart, null);
		L.RegVar("EaseInQuint", get_EaseInQuint, null);
		L.RegVar("EaseOutQuint", get_EaseOutQuint, null);
		L.RegVar("EaseInExpo", get_EaseInExpo, null);
		L.RegVar("EaseOutExpo", get_EaseOutExpo, null);
		L.RegVar("EaseInOutExpo", get_EaseInOutExpo, null);
		L.RegVar("EaseInCirc", get_EaseInCirc, null);
		L.RegVar("EaseOutCirc", get_EaseOutCirc, null);
		L.RegVar("EaseInOutCirc", get_EaseInOutCirc, null);
		L.RegVar("EaseInBack", get_EaseInBack, null);
		L.RegVar("EaseOutBack", get_EaseOutBack, null);
		L.RegVar("EaseInOutBack", get_EaseInOutBack, null);
		L.RegVar("EaseOutBounce", get_EaseOutBounce, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the table is closed. They route generic type checks and pushes
		// of NTween.UITweener.Method values to the CheckType and Push methods below.
		TypeTraits<NTween.UITweener.Method>.Check = CheckType;
		StackTraits<NTween.UITweener.Method>.Push = Push;
	}

	private static void Push(IntPtr L, NTween.UITweener.Method arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Answers whether the Lua value at stack position pos is accepted as this enum, by handing the
	/// enum's Type to TypeChecker.CheckEnumType.
	/// </summary>
	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(NTween.UITweener.Method), L, pos);
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static callback so native Lua code can call it under
	/// ahead-of-time compilation. The int return value is the number of results left on the Lua
	/// stack, here the single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Linear(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseIn(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOut(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOut(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BounceIn(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.BounceIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BounceOut(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.BounceOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutQuint(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInCubic(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutCubic(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutCubic(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInQuart(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutQuart(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutQuart(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInQuint(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutQuint(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInExpo(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutExpo(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutExpo(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInCirc(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutCirc(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutCirc(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInBack(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutBack(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseInOutBack(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseInOutBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EaseOutBounce(IntPtr L)
	{
		ToLua.Push(L, NTween.UITweener.Method.EaseOutBounce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads stack position 1 without raising an error and yields 0 when the value
		// is not a number. The cast to int truncates toward zero, so 3.9 becomes 3 and -1.5
		// becomes -1.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		// The C# cast accepts any int, so a number that matches none of the named values still
		// produces a Method carrying that number rather than an error.
		ToLua.Push(L, (NTween.UITweener.Method)arg);
		return 1;
	}
}
