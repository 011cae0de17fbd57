/*
 * Binds GameApplication to Lua as a class based on FrameApplication, adding Confirm_Quit,
 * Unity-style equality, string conversion and four read/write properties. Getters take the
 * instance from stack slot 1 and push one value. Setters take the instance from slot 1 and the new
 * value from slot 2, assign it and push nothing. No accessor checks the argument count or the
 * instance's type up front. A nil or wrong instance fails only when the cast or member access
 * throws, and the catch then reports a property-specific message.
 */
using System;
using LuaInterface;

public class MelteNo_GameApplicationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(MelteNo.GameApplication), typeof(ElteZo.FrameApplication));
		L.RegFunction("Confirm_Quit", new LuaCSFunction(Confirm_Quit));
		// __eq uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
		// null instead of being compared by plain reference.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("EnableFmod", new LuaCSFunction(get_EnableFmod), new LuaCSFunction(set_EnableFmod));
		L.RegVar("firstStage", new LuaCSFunction(get_firstStage), new LuaCSFunction(set_firstStage));
		L.RegVar("poolManager", new LuaCSFunction(get_poolManager), new LuaCSFunction(set_poolManager));
		L.RegVar("isBackyard", new LuaCSFunction(get_isBackyard), new LuaCSFunction(set_isBackyard));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Confirm_Quit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects a first argument that is not a GameApplication, so this is
			// called as app:Confirm_Quit() with the instance as self. Nothing is returned to Lua.
			MelteNo.GameApplication obj = (MelteNo.GameApplication)ToLua.CheckObject<MelteNo.GameApplication>(L, 1);
			obj.Confirm_Quit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// If either argument is not a UnityEngine.Object, the cast throws and the catch
			// reports the error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnableFmod(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the possibly null instance to
		// toluaL_exception with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			bool ret = obj.EnableFmod;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableFmod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstStage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			string ret = obj.firstStage;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index firstStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_poolManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			ElteZo.GameObjectPoolManager ret = obj.poolManager;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index poolManager on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBackyard(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			bool ret = obj.isBackyard;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isBackyard on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnableFmod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableFmod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableFmod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_firstStage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			// If this check throws, the assignment is skipped and firstStage keeps its old value.
			string arg0 = ToLua.CheckString(L, 2);
			obj.firstStage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index firstStage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_poolManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			// CheckObject type-checks the new value before assigning it, so a wrong type leaves
			// the current poolManager unchanged.
			ElteZo.GameObjectPoolManager arg0 = (ElteZo.GameObjectPoolManager)ToLua.CheckObject<ElteZo.GameObjectPoolManager>(L, 2);
			obj.poolManager = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index poolManager on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isBackyard(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.GameApplication obj = (MelteNo.GameApplication)o;
			// As in the other setters, the value is read before the assignment, so a failed check
			// leaves isBackyard as it was.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isBackyard = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isBackyard on a nil value");
		}
	}
}
