/*
 * Exposes Camera.MonoOrStereoscopicEye to Lua as an enum table with Left, Right and Mono entries
 * plus IntToEnum. Register then sets CheckType and Push in the generic TypeTraits and StackTraits
 * slots, so other wrappers can check and push this enum type.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UnityEngine_Camera_MonoOrStereoscopicEyeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Camera.MonoOrStereoscopicEye));
		L.RegVar("Left", get_Left, null);
		L.RegVar("Right", get_Right, null);
		// Mono is registered like Left and Right, with a null setter.
		L.RegVar("Mono", get_Mono, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Camera.MonoOrStereoscopicEye>.Check = CheckType;
		StackTraits<UnityEngine.Camera.MonoOrStereoscopicEye>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Camera.MonoOrStereoscopicEye arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Camera.MonoOrStereoscopicEye), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.MonoOrStereoscopicEye.Left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.MonoOrStereoscopicEye.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mono(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Camera.MonoOrStereoscopicEye.Mono);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0 and 2.5 becomes 2, with no check against the three names.
		UnityEngine.Camera.MonoOrStereoscopicEye arg0 = (UnityEngine.Camera.MonoOrStereoscopicEye)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
