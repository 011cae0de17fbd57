/*
 * Binds the ParticleClip component to Lua as a class derived from MonoBehaviour. Register lists
 * two instance methods, equality and string conversion metamethods, and read-write properties for
 * the mMask and mt fields. The method callbacks check the argument count and the instance type
 * before calling into ParticleClip. The property callbacks cast the object at stack position 1
 * directly. Any exception is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class ParticleClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ParticleClip), typeof(MonoBehaviour));
		L.RegFunction("Awake", Awake);
		L.RegFunction("SetRect2D", SetRect2D);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mMask", get_mMask, set_mMask);
		L.RegVar("mt", get_mt, set_mt);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ParticleClip particleClip = (ParticleClip)ToLua.CheckObject<ParticleClip>(L, 1);
			particleClip.Awake();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRect2D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ParticleClip particleClip = (ParticleClip)ToLua.CheckObject<ParticleClip>(L, 1);
			RectMask2D rect = (RectMask2D)ToLua.CheckObject<RectMask2D>(L, 2);
			particleClip.SetRect2D(rect);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed component compares
			// equal to nil, and two references to the same object compare equal.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMask(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception together
		// with the nil-index message. When position 1 holds nil, the cast and field access throw
		// and end up in that catch.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RectMask2D mMask = ((ParticleClip)obj).mMask;
			ToLua.Push(L, mMask);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mt(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Material mt = ((ParticleClip)obj).mt;
			ToLua.Push(L, mt);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMask(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleClip particleClip = (ParticleClip)obj;
			// The instance at position 1 is only cast, but the new value at position 2 goes
			// through CheckObject, so a value of the wrong type is rejected before the field is
			// assigned.
			RectMask2D mMask = (RectMask2D)ToLua.CheckObject<RectMask2D>(L, 2);
			particleClip.mMask = mMask;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mt(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleClip particleClip = (ParticleClip)obj;
			Material x = (Material)ToLua.CheckObject<Material>(L, 2);
			particleClip.mt = x;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mt on a nil value");
		}
	}
}
