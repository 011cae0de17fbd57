/*
 * Exposes the Camera.GateFitParameters struct to Lua as a class with a New constructor, a
 * __tostring hook, and read/write mode and aspect properties. Each callback reads its target from
 * stack slot 1 and any argument from slot 2, and turns a .NET exception into a Lua error through
 * toluaL_exception. The struct is unboxed into a local copy, so the setters must push the changed
 * copy back into slot 1 with SetBack.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_Camera_GateFitParametersWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Camera.GateFitParameters), null);
		L.RegFunction("New", _CreateUnityEngine_Camera_GateFitParameters);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("aspect", get_aspect, set_aspect);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Camera_GateFitParameters(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only two argument counts are accepted. Two builds the struct from mode and aspect,
			// zero gives the default struct, and any other count, such as one, raises the ctor
			// error below.
			if (count == 2)
			{
				UnityEngine.Camera.GateFitMode arg0 = (UnityEngine.Camera.GateFitMode)ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera.GateFitMode));
				// luaL_checknumber raises a Lua error for a non-number, and the double is narrowed
				// to float.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Camera.GateFitParameters obj = new UnityEngine.Camera.GateFitParameters(arg0,arg1);
				ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				UnityEngine.Camera.GateFitParameters obj = new UnityEngine.Camera.GateFitParameters();
				ToLua.PushValue(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Camera.GateFitParameters.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mode(IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast so the catch block can pass it along with the
			// nil-index message.
			o = ToLua.ToObject(L, 1);
			UnityEngine.Camera.GateFitParameters obj = (UnityEngine.Camera.GateFitParameters)o;
			UnityEngine.Camera.GateFitMode ret = obj.mode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aspect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Camera.GateFitParameters obj = (UnityEngine.Camera.GateFitParameters)o;
			System.Single ret = obj.aspect;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aspect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Camera.GateFitParameters obj = (UnityEngine.Camera.GateFitParameters)o;
			UnityEngine.Camera.GateFitMode arg0 = (UnityEngine.Camera.GateFitMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera.GateFitMode));
			obj.mode = arg0;
			// Without this write-back, the new mode would change only the local copy and be lost.
			ToLua.SetBack(L, 1, obj);
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aspect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Camera.GateFitParameters obj = (UnityEngine.Camera.GateFitParameters)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.aspect = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aspect on a nil value");
		}
	}
}
