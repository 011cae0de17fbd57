/*
 * Makes FramePlugins.VersionInfo usable from Lua as a class with a zero-argument New constructor,
 * the static Initialize and Set calls, and six read-only static values. Register builds the class
 * table. The other methods are the callbacks Lua invokes: each reads its arguments off the Lua
 * stack by index, calls the static C# member, pushes any result and returns how many values it
 * pushed. C# exceptions in these callbacks are caught and turned into Lua errors so they do not
 * unwind into the native Lua runtime.
 */
using System;
using System.Collections.Generic;
using FramePlugins;

public class FramePlugins_VersionInfoWrap 
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, which open and
	/// close the class table they register into.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.VersionInfo), typeof(System.Object), null);
		L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(Initialize));
		L.RegFunction("Set", new LuaInterface.LuaCSFunction(Set));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramePlugins_VersionInfo));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The null setter makes these six values read-only from Lua.
		L.RegVar("PackageVersion", new LuaInterface.LuaCSFunction(get_PackageVersion), null);
		L.RegVar("ResourceVersion", new LuaInterface.LuaCSFunction(get_ResourceVersion), null);
		L.RegVar("BundleVersion", new LuaInterface.LuaCSFunction(get_BundleVersion), null);
		L.RegVar("BuildMode", new LuaInterface.LuaCSFunction(get_BuildMode), null);
		L.RegVar("SodaBuildNumber", new LuaInterface.LuaCSFunction(get_SodaBuildNumber), null);
		L.RegVar("IsPreview", new LuaInterface.LuaCSFunction(get_IsPreview), null);
		L.EndClass();
	}
	
	
	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code can call, which
	/// ahead-of-time compiled builds require for managed entry points.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramePlugins_VersionInfo(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments builds an object; VersionInfo.New(x), with any
			// argument, falls through to the Lua error below.
			if (LuaInterface.LuaDLL.lua_gettop(L) == 0)
			{
				var obj = new FramePlugins.VersionInfo();
                LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FramePlugins.VersionInfo.New");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Initialize(System.IntPtr L)
	{
		try
		{
			// Initialize takes no Lua arguments, and calling it with any raises an argument-count
			// error before the C# method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			
			// The IEnumerator is handed to Lua without being advanced here, so the caller decides
			// when to step it.
			System.Collections.IEnumerator o = FramePlugins.VersionInfo.Initialize();
            LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Set(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required, read as strings from stack positions 1 and 2 in
			// call order.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			FramePlugins.VersionInfo.Set(arg0,arg1);
			
			// Returning 0 tells Lua that Set yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PackageVersion(System.IntPtr L)
	{
		try
		{
            // PackageVersion, ResourceVersion and SodaBuildNumber are pushed as Lua integers, and
            // BundleVersion and BuildMode as strings.
            LuaInterface.LuaDLL.lua_pushinteger(L, FramePlugins.VersionInfo.PackageVersion);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ResourceVersion(System.IntPtr L)
	{
		try
		{
            LuaInterface.LuaDLL.lua_pushinteger(L, FramePlugins.VersionInfo.ResourceVersion);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BundleVersion(System.IntPtr L)
	{
		try
		{
            LuaInterface.LuaDLL.lua_pushstring(L, FramePlugins.VersionInfo.BundleVersion);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BuildMode(System.IntPtr L)
	{
		try
		{
            LuaInterface.LuaDLL.lua_pushstring(L, FramePlugins.VersionInfo.BuildMode);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SodaBuildNumber(System.IntPtr L)
	{
		try
		{
            LuaInterface.LuaDLL.lua_pushinteger(L, FramePlugins.VersionInfo.SodaBuildNumber);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPreview(System.IntPtr L)
	{
		try
		{
            // IsPreview is pushed as a Lua boolean, so a script can test it directly in an if
            // statement.
            LuaInterface.LuaDLL.lua_pushboolean(L, FramePlugins.VersionInfo.IsPreview);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
