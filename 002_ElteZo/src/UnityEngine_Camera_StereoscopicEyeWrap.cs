/*
 * Exposes Camera.StereoscopicEye to Lua as an enum table holding Left and Right plus IntToEnum.
 * Register then installs CheckType and Push in the generic TypeTraits and StackTraits slots for
 * use by other wrappers.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UnityEngine_Camera_StereoscopicEyeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Camera.StereoscopicEye));
		L.RegVar("Left", get_Left, null);
		L.RegVar("Right", get_Right, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Camera.StereoscopicEye>.Check = CheckType;
		StackTraits<UnityEngine.Camera.StereoscopicEye>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Camera.StereoscopicEye arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Camera.StereoscopicEye), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.StereoscopicEye.Left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.StereoscopicEye.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The conversion truncates: a non-number reads as 0, and 1.9 becomes 1, without a range
		// check.
		UnityEngine.Camera.StereoscopicEye arg0 = (UnityEngine.Camera.StereoscopicEye)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
