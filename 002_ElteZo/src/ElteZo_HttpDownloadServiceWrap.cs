/*
 * Lets Lua scripts create and drive the HTTP download service through ToLua. Register runs once
 * against a LuaState and binds each Lua-visible name to one of the static callbacks below, plus
 * getter/setter pairs for the static ProxyList and the per-instance Retry_Times. Every callback
 * follows the same path: it checks how many values are on the Lua stack, converts each slot to a
 * C# value, calls the real method, pushes any result, and returns the count of pushed values. A
 * wrong argument count raises a Lua error through luaL_throw, and any managed exception is turned
 * into a Lua error by toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exposes ElteZo.HttpDownloadService to Lua. Each static wrapper below reads its arguments from
/// the Lua stack and returns how many results it pushed back.
/// </summary>
public class ElteZo_HttpDownloadServiceWrap
{
	/// <summary>
	/// Must run before any Lua code uses these names; with System.Object as the registered base,
	/// only the members bound here resolve on these objects from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table, and every RegFunction/RegVar up to EndClass attaches
		// to it, so a new binding has to be added before the EndClass call.
		L.BeginClass(typeof(ElteZo.HttpDownloadService), typeof(System.Object));
		L.RegFunction("startDownloadService", startDownloadService);
		L.RegFunction("CreateAllParentDirs", CreateAllParentDirs);
		L.RegFunction("progressCallback", progressCallback);
		L.RegFunction("close", close);
		L.RegFunction("notifyDownloadError", notifyDownloadError);
		L.RegFunction("notifyMemoryFull", notifyMemoryFull);
		L.RegFunction("notifyWebAuth", notifyWebAuth);
		L.RegFunction("askRetryDownload", askRetryDownload);
		L.RegFunction("closeRetryDownload", closeRetryDownload);
		L.RegFunction("restartDownloadService", restartDownloadService);
		L.RegFunction("CreateProxyUrlList", CreateProxyUrlList);
		L.RegFunction("GetProxyUrl", GetProxyUrl);
		L.RegFunction("handleDownloadEnd", handleDownloadEnd);
		L.RegFunction("IsUrlValid", IsUrlValid);
		// Lua builds an instance with HttpDownloadService.New(), which is routed to the
		// constructor wrapper below.
		L.RegFunction("New", _CreateElteZo_HttpDownloadService);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter; the ProxyList pair works on the static field
		// and ignores the instance slot, while the Retry_Times pair reads the object from slot 1.
		L.RegVar("ProxyList", get_ProxyList, set_ProxyList);
		L.RegVar("Retry_Times", get_Retry_Times, set_Retry_Times);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT-compiled Mono/IL2CPP builds call this static method from native Lua
	/// code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateElteZo_HttpDownloadService(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is exposed, so calling New with any argument
			// raises the error below.
			if (count == 0)
			{
				ElteZo.HttpDownloadService obj = new ElteZo.HttpDownloadService();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.HttpDownloadService.New");
			}
		}
		catch (Exception e)
		{
			// Converting the exception here keeps it from unwinding through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks a C# overload from the stack size. Slot 1 is the instance of a colon call, so the
	/// count is the argument count plus one; count 6, for example, means two strings, two numbers
	/// and a listener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int startDownloadService(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// luaL_checknumber yields a double, and the int cast truncates toward zero, so 3.7
				// becomes 3; the same applies to every int argument in this method.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				ElteZo.DownloadListener arg4 = (ElteZo.DownloadListener)ToLua.CheckObject<ElteZo.DownloadListener>(L, 6);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				ElteZo.DownloadListener arg4 = (ElteZo.DownloadListener)ToLua.CheckObject<ElteZo.DownloadListener>(L, 6);
				// This is the only listener overload with exactly six arguments, so the GameObject
				// is checked directly rather than through TypeChecker.
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.CheckObject(L, 7, typeof(UnityEngine.GameObject));
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<ElteZo.DownloadListener, UnityEngine.GameObject, float>(L, 6))
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				// TypeChecker has already validated slots 6–8, so ToObject and lua_tonumber can
				// read them without a second check.
				ElteZo.DownloadListener arg4 = (ElteZo.DownloadListener)ToLua.ToObject(L, 6);
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.ToObject(L, 7);
				float arg6 = (float)LuaDLL.lua_tonumber(L, 8);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<System.Action<System.Int32, System.Int32, System.String>, System.Action<System.Int32, System.Int32, System.Int32>, System.Action<System.Int32, System.Int32, System.String>>(L, 6))
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				System.Action<System.Int32, System.Int32, System.String> arg4 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.ToObject(L, 6);
				System.Action<System.Int32, System.Int32, System.Int32> arg5 = (System.Action<System.Int32, System.Int32, System.Int32>)ToLua.ToObject(L, 7);
				System.Action<System.Int32, System.Int32, System.String> arg6 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.ToObject(L, 8);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<ElteZo.DownloadListener, UnityEngine.GameObject, float, UInt32>(L, 6))
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				ElteZo.DownloadListener arg4 = (ElteZo.DownloadListener)ToLua.ToObject(L, 6);
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.ToObject(L, 7);
				float arg6 = (float)LuaDLL.lua_tonumber(L, 8);
				// lua_tonumber does not raise; slot 9 was already vetted as a UInt32 by the
				// TypeChecker call that selected this branch.
				UInt32 arg7 = (UInt32)LuaDLL.lua_tonumber(L, 9);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<System.Action<System.Int32, System.Int32, System.String>, System.Action<System.Int32, System.Int32, System.Int32>, System.Action<System.Int32, System.Int32, System.String>, UnityEngine.GameObject>(L, 6))
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				System.Action<System.Int32, System.Int32, System.String> arg4 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.ToObject(L, 6);
				System.Action<System.Int32, System.Int32, System.Int32> arg5 = (System.Action<System.Int32, System.Int32, System.Int32>)ToLua.ToObject(L, 7);
				System.Action<System.Int32, System.Int32, System.String> arg6 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.ToObject(L, 8);
				UnityEngine.GameObject arg7 = (UnityEngine.GameObject)ToLua.ToObject(L, 9);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 10)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				System.Action<System.Int32, System.Int32, System.String> arg4 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.String>>(L, 6);
				System.Action<System.Int32, System.Int32, System.Int32> arg5 = (System.Action<System.Int32, System.Int32, System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.Int32>>(L, 7);
				System.Action<System.Int32, System.Int32, System.String> arg6 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.String>>(L, 8);
				UnityEngine.GameObject arg7 = (UnityEngine.GameObject)ToLua.CheckObject(L, 9, typeof(UnityEngine.GameObject));
				float arg8 = (float)LuaDLL.luaL_checknumber(L, 10);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else if (count == 11)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				System.Action<System.Int32, System.Int32, System.String> arg4 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.String>>(L, 6);
				System.Action<System.Int32, System.Int32, System.Int32> arg5 = (System.Action<System.Int32, System.Int32, System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.Int32>>(L, 7);
				System.Action<System.Int32, System.Int32, System.String> arg6 = (System.Action<System.Int32, System.Int32, System.String>)ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.String>>(L, 8);
				UnityEngine.GameObject arg7 = (UnityEngine.GameObject)ToLua.CheckObject(L, 9, typeof(UnityEngine.GameObject));
				float arg8 = (float)LuaDLL.luaL_checknumber(L, 10);
				UInt32 arg9 = (UInt32)LuaDLL.luaL_checknumber(L, 11);
				obj.startDownloadService(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				return 0;
			}
			else
			{
				// Reached for counts outside 6–11, or for 8 or 9 arguments when neither type
				// pattern matched.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.HttpDownloadService.startDownloadService");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The method is static, so slot 1 is the path itself and Lua calls it with dot syntax;
	/// CheckArgsCount raises for any count other than one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAllParentDirs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			ElteZo.HttpDownloadService.CreateAllParentDirs(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int progressCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			// ToVarObject accepts any Lua value as the sender, whereas slot 3 must convert to an
			// EventArgs or CheckObject raises.
			System.Object arg0 = ToLua.ToVarObject(L, 2);
			System.EventArgs arg1 = (System.EventArgs)ToLua.CheckObject<System.EventArgs>(L, 3);
			obj.progressCallback(arg0,arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			obj.close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int notifyDownloadError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			// The two numeric arguments are truncated to int the same way as in
			// startDownloadService.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.notifyDownloadError(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int notifyMemoryFull(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			// tolua_checkint64 reads a full 64-bit value, so a size beyond the int range is kept
			// rather than cut down the way the int casts above would cut it.
			System.Int64 arg3 = LuaDLL.tolua_checkint64(L, 5);
			obj.notifyMemoryFull(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int notifyWebAuth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.notifyWebAuth(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int askRetryDownload(IntPtr L)
	{
		try
		{
			// Two overloads, chosen by count: 2 is the instance plus a string, and 3 adds a
			// boolean read with luaL_checkboolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.askRetryDownload(arg0);
				return 0;
			}
			else if (count == 3)
			{
				ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.askRetryDownload(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.HttpDownloadService.askRetryDownload");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int closeRetryDownload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			obj.closeRetryDownload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int restartDownloadService(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			// The boolean is required; CheckArgsCount rejects any call that does not pass exactly
			// the instance and this flag.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.restartDownloadService(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateProxyUrlList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.CreateProxyUrlList(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProxyUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			// The returned string is pushed as the single Lua result, which is why this wrapper
			// returns 1 instead of 0.
			string o = obj.GetProxyUrl();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int handleDownloadEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)ToLua.CheckObject<ElteZo.HttpDownloadService>(L, 1);
			obj.handleDownloadEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUrlValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Static like CreateAllParentDirs: slot 1 is the URL, and the bool result is pushed
			// back as a Lua boolean.
			bool o = ElteZo.HttpDownloadService.IsUrlValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProxyList(IntPtr L)
	{
		try
		{
			// The getter reads the static field directly and uses no stack slot.
			ToLua.PushSealed(L, ElteZo.HttpDownloadService.ProxyList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Retry_Times(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception, which then
		// reports a nil receiver with the message given.
		object o = null;

		try
		{
			// ToObject does not type-check; a nil or foreign object fails at the cast or at the
			// member access, and the catch below handles both cases.
			o = ToLua.ToObject(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)o;
			int ret = obj.Retry_Times;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Retry_Times on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProxyList(IntPtr L)
	{
		try
		{
			// The new value comes from slot 2, because slot 1 holds the indexed table and a static
			// field does not need it.
			ElteZo.HttpDownloadService.ProxyList = (List<System.String>)ToLua.CheckObject(L, 2, typeof(List<System.String>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Retry_Times(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.HttpDownloadService obj = (ElteZo.HttpDownloadService)o;
			// A fractional Lua number is truncated toward zero before it is stored, e.g. 2.9 is
			// stored as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Retry_Times = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Retry_Times on a nil value");
		}
	}
}
