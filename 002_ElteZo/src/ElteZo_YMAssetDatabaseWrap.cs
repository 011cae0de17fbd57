/*
 * Registers ElteZo.YMAssetDatabase with a Lua state: its lookup and load methods, two static
 * helpers, a parameterless constructor, and the read-only ResourceVersion, ResVerInner and
 * Instance variables. Instance methods expect the receiver in stack slot 1, so Lua calls them with
 * colon syntax, while ToBaseVersion and CreateDict read their arguments from slot 1 onward.
 * Methods with an optional trailing boolean pick the C# call by argument count and pass false when
 * the flag is left out. Argument errors and C# exceptions are turned into Lua errors instead of
 * crossing the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for ElteZo.YMAssetDatabase. Each callback reads its arguments from the Lua stack,
/// calls the C# member and returns how many values it pushed back to Lua.
/// </summary>
public class ElteZo_YMAssetDatabaseWrap
{
	public static void Register(LuaState L)
	{
		// The base type is System.Object, so unlike a MonoBehaviour wrapper this class inherits no
		// Unity members in Lua.
		L.BeginClass(typeof(ElteZo.YMAssetDatabase), typeof(System.Object), null);
		L.RegFunction("GetAssetbundleDesc", new LuaCSFunction(GetAssetbundleDesc));
		L.RegFunction("GetAllExternal", new LuaCSFunction(GetAllExternal));
		L.RegFunction("GetAllInner", new LuaCSFunction(GetAllInner));
		L.RegFunction("GetAssetBundleCRC", new LuaCSFunction(GetAssetBundleCRC));
		L.RegFunction("GetAssetBundleHash", new LuaCSFunction(GetAssetBundleHash));
		L.RegFunction("GetAssetDesc", new LuaCSFunction(GetAssetDesc));
		L.RegFunction("Load", new LuaCSFunction(Load));
		L.RegFunction("ToBaseVersion", new LuaCSFunction(ToBaseVersion));
		L.RegFunction("LoadExternal", new LuaCSFunction(LoadExternal));
		L.RegFunction("CreateDict", new LuaCSFunction(CreateDict));
		L.RegFunction("New", new LuaCSFunction(_CreateElteZo_YMAssetDatabase));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// A null setter makes these variables read-only from Lua.
		L.RegVar("ResourceVersion", new LuaCSFunction(get_ResourceVersion), null);
		L.RegVar("ResVerInner", new LuaCSFunction(get_ResVerInner), null);
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateElteZo_YMAssetDatabase(IntPtr L)
	{
		try
		{
			// The count must be zero, so only YMAssetDatabase.New() with no arguments creates an
			// instance.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ElteZo.YMAssetDatabase obj = new ElteZo.YMAssetDatabase();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.YMAssetDatabase.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetbundleDesc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A count of 2 means the receiver plus a name. For example,
			// db:GetAssetbundleDesc("ui") arrives as 2 values and passes false, while
			// db:GetAssetbundleDesc("ui", true) arrives as 3 and takes the branch below.
			if (count == 2)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				ElteZo.YMAssetbundleDesc o = obj.GetAssetbundleDesc(arg0, false);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				ElteZo.YMAssetbundleDesc o = obj.GetAssetbundleDesc(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, including a call with no receiver, raises a Lua error with this
				// message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMAssetDatabase.GetAssetbundleDesc");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllExternal(IntPtr L)
	{
		try
		{
            // Exactly one value is accepted here, the receiver.
            ToLua.CheckArgsCount(L, 1);
            ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
            System.Collections.Generic.Dictionary<string,ElteZo.YMAssetbundleDesc> o = obj.GetAllExternal();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllInner(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
            System.Collections.Generic.Dictionary<string,ElteZo.YMAssetbundleDesc> o = obj.GetAllInner();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetBundleCRC(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.UInt32 o = obj.GetAssetBundleCRC(arg0, false);
				// lua_pushnumber takes a double, which holds every UInt32 exactly. For example,
				// 4294967295 reaches Lua unchanged.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.UInt32 o = obj.GetAssetBundleCRC(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMAssetDatabase.GetAssetBundleCRC");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetBundleHash(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String o = obj.GetAssetBundleHash(arg0, false);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.String o = obj.GetAssetBundleHash(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMAssetDatabase.GetAssetBundleHash");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetDesc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two strings follow the receiver here, so the accepted counts are 3 and 4 rather than
			// 2 and 3.
			if (count == 3)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				ElteZo.YMAssetDesc o = obj.GetAssetDesc(arg0, arg1, false);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				ElteZo.YMAssetDesc o = obj.GetAssetDesc(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMAssetDatabase.GetAssetDesc");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the receiver and the string passed to Load.
			ToLua.CheckArgsCount(L, 2);
			ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Load(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToBaseVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// There is no receiver, so the number is taken from slot 1. luaL_checknumber returns a
			// double, and the int cast truncates toward zero, so 3.7 becomes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int o = ElteZo.YMAssetDatabase.ToBaseVersion(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadExternal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)ToLua.CheckObject<ElteZo.YMAssetDatabase>(L, 1);
			obj.LoadExternal();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDict(IntPtr L)
	{
		try
		{
			// The three values are a TextReader, a dictionary of bundle descriptions and a flag. A
			// value of the wrong type in any slot raises a Lua error before CreateDict runs.
			ToLua.CheckArgsCount(L, 3);
			System.IO.TextReader arg0 = (System.IO.TextReader)ToLua.CheckObject<System.IO.TextReader>(L, 1);
			System.Collections.Generic.Dictionary<string,ElteZo.YMAssetbundleDesc> arg1 = (System.Collections.Generic.Dictionary<string,ElteZo.YMAssetbundleDesc>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string,ElteZo.YMAssetbundleDesc>));
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
			System.Boolean o = ElteZo.YMAssetDatabase.CreateDict(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceVersion(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is read without a type check. A nil receiver leaves obj null, the property
			// access throws, and the catch reports the nil-index message.
			o = ToLua.ToObject(L, 1);
			ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)o;
			System.Int32 ret = obj.ResourceVersion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResVerInner(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.YMAssetDatabase obj = (ElteZo.YMAssetDatabase)o;
			// ResVerInner is read and pushed the same way as ResourceVersion above.
			System.Int32 ret = obj.ResVerInner;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResVerInner on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Nothing is read from the stack, so YMAssetDatabase.Instance works without a
			// receiver.
			ToLua.PushObject(L, ElteZo.YMAssetDatabase.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
