/*
 * Exposes the FramePlugins.GameObjectList component to Lua through ToLua, registered with
 * UnityEngine.MonoBehaviour as its base type. Lua code calls Find and toArrayList on an instance,
 * compares instances with ==, and reads or replaces the GameObjectLst list. Each callback checks
 * its stack arguments, forwards to the component and turns any exception into a Lua error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
public class FramePlugins_GameObjectListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.GameObjectList), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Find", Find);
		L.RegFunction("toArrayList", toArrayList);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("GameObjectLst", get_GameObjectLst, set_GameObjectLst);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			// Find needs the component in slot 1 and a name in slot 2, so Lua must call it with a
			// colon, as in list:Find(name).
			ToLua.CheckArgsCount(L, 2);
			FramePlugins.GameObjectList obj = (FramePlugins.GameObjectList)ToLua.CheckObject<FramePlugins.GameObjectList>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.Find(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int toArrayList(IntPtr L)
	{
		try
		{
			// Only the component itself is accepted; any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			FramePlugins.GameObjectList obj = (FramePlugins.GameObjectList)ToLua.CheckObject<FramePlugins.GameObjectList>(L, 1);
			System.Collections.ArrayList o = obj.toArrayList();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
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
			// Operands are cast to UnityEngine.Object so that Unity's overloaded == is used, which
			// treats a destroyed object as equal to null instead of comparing raw references.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameObjectLst(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			List<UnityEngine.GameObject> ret = ((FramePlugins.GameObjectList)o).GameObjectLst;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GameObjectLst on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameObjectLst(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameObjectList obj = (FramePlugins.GameObjectList)o;
			// CheckObject with the List type rejects a slot-2 value of any other type before
			// GameObjectLst is replaced.
			List<UnityEngine.GameObject> arg0 = (List<UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(List<UnityEngine.GameObject>));
			obj.GameObjectLst = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GameObjectLst on a nil value");
		}
	}
}
