/*
 * Exposes CustomMask.MaskType to Lua as an enum table with read-only Rect and Circle plus
 * IntToEnum. Register also installs Check and Push hooks, so generic ToLua code can validate and
 * push this enum.
 */
using System;
using LuaInterface;

public class CustomMask_MaskTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(CustomMask.MaskType));
		L.RegVar("Rect", get_Rect, null);
		L.RegVar("Circle", get_Circle, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<CustomMask.MaskType>.Check = CheckType;
		StackTraits<CustomMask.MaskType>.Push = Push;
	}

	static void Push(IntPtr L, CustomMask.MaskType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(CustomMask.MaskType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rect(IntPtr L)
	{
		ToLua.Push(L, CustomMask.MaskType.Rect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Circle(IntPtr L)
	{
		ToLua.Push(L, CustomMask.MaskType.Circle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number. The cast accepts any int, named member or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		CustomMask.MaskType o = (CustomMask.MaskType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
