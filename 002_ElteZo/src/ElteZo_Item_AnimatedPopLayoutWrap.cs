/*
 * Makes the animated pop layout constructible and controllable from Lua: Register binds its
 * constructors, dispose methods, dispose-animation delegate, load notification and DisposeDelay
 * property, inheriting the PopLayout bindings. Constructors are chosen by argument count, and
 * missing trailing booleans take fixed values, so New() builds (true, false) and New(b) builds (b,
 * false). Each instance method expects the layout at slot 1, raises a Lua error on a wrong count,
 * and turns exceptions into Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ElteZo.Item.AnimatedPopLayout to Lua. It is registered with PopLayout as its base, so
/// PopLayout's registered members also resolve on these objects from Lua.
/// </summary>
public class ElteZo_Item_AnimatedPopLayoutWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.AnimatedPopLayout), typeof(ElteZo.Item.PopLayout));
		L.RegFunction("SetDisposeAnimateDelegate", SetDisposeAnimateDelegate);
		L.RegFunction("dispose", dispose);
		L.RegFunction("DisposeImmediate", DisposeImmediate);
		L.RegFunction("NotifyLoaded", NotifyLoaded);
		L.RegFunction("New", _CreateElteZo_Item_AnimatedPopLayout);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("DisposeDelay", get_DisposeDelay, set_DisposeDelay);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateElteZo_Item_AnimatedPopLayout(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The defaults chosen here match the one-argument branch, which only fills in the
			// second flag.
			if (count == 0)
			{
				ElteZo.Item.AnimatedPopLayout obj = new ElteZo.Item.AnimatedPopLayout(true, false);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				ElteZo.Item.AnimatedPopLayout obj = new ElteZo.Item.AnimatedPopLayout(LuaDLL.luaL_checkboolean(L, 1), false);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				ElteZo.Item.AnimatedPopLayout obj = new ElteZo.Item.AnimatedPopLayout(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				ElteZo.Item.AnimatedPopLayout obj = new ElteZo.Item.AnimatedPopLayout(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.Item.AnimatedPopLayout obj = new ElteZo.Item.AnimatedPopLayout(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.Item.AnimatedPopLayout.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDisposeAnimateDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)ToLua.CheckObject<ElteZo.Item.AnimatedPopLayout>(L, 1);
			// CheckDelegate converts a Lua function into an Action and raises when slot 2 cannot
			// be converted.
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			obj.SetDisposeAnimateDelegate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)ToLua.CheckObject<ElteZo.Item.AnimatedPopLayout>(L, 1);
			obj.dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisposeImmediate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)ToLua.CheckObject<ElteZo.Item.AnimatedPopLayout>(L, 1);
			obj.DisposeImmediate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyLoaded(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)ToLua.CheckObject<ElteZo.Item.AnimatedPopLayout>(L, 1);
			obj.NotifyLoaded();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DisposeDelay(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject skips type checking, so a nil receiver fails at the cast or access and is
			// reported with the nil-index message.
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)o;
			float ret = obj.DisposeDelay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DisposeDelay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DisposeDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.AnimatedPopLayout obj = (ElteZo.Item.AnimatedPopLayout)o;
			// The Lua number arrives as a double and is narrowed to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DisposeDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DisposeDelay on a nil value");
		}
	}
}
