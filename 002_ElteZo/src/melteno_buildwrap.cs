/*
 * Publishes the static Build class to Lua as a library table named Build, with two functions and
 * four read-only fields that forward to the C# statics. Each callback reads its arguments from the
 * Lua stack, pushes its result and returns the number of values pushed. Any C# exception is caught
 * and handed to toluaL_exception, which reports it to Lua as an error.
 */
using System;
using LuaInterface;

public class MelteNo_BuildWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Build");
		L.RegFunction("ResloveVersionNumber", new LuaCSFunction(ResloveVersionNumber));
		L.RegFunction("ParseVersionName", new LuaCSFunction(ParseVersionName));
		// The setters are null, so mode, govVersion, versionNumber and versionName cannot be
		// assigned from Lua.
		L.RegVar("mode", new LuaCSFunction(get_mode), null);
		L.RegVar("govVersion", new LuaCSFunction(get_govVersion), null);
		L.RegVar("versionNumber", new LuaCSFunction(get_versionNumber), null);
		L.RegVar("versionName", new LuaCSFunction(get_versionName), null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResloveVersionNumber(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a string. Otherwise the check
			// throws and the catch reports it.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			int o = MelteNo.Build.ResloveVersionNumber(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParseVersionName(IntPtr L)
	{
		try
		{
			// ParseVersionName has an int overload and a string overload, so the call is
			// dispatched on the Lua type of the single argument. The number check runs first. Any
			// other argument count or type falls through to the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes<System.Int32>(L, 1))
			{
				// If a fractional number passes the check, the cast truncates it, so 3.9 would be
				// passed as 3.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
				string o = MelteNo.Build.ParseVersionName(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<System.String>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				string o = MelteNo.Build.ParseVersionName(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.Build.ParseVersionName");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mode(IntPtr L)
	{
		try
		{
			ToLua.Push(L, MelteNo.Build.mode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_govVersion(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, MelteNo.Build.govVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionNumber(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, MelteNo.Build.versionNumber);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, MelteNo.Build.versionName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
