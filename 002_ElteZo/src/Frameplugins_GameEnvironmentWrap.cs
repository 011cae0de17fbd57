/*
 * Exposes FramePlugins.GameEnvironment to Lua through ToLua. Register declares the class and binds
 * each Lua-visible name to one of the static callbacks below, and Lua reaches the C# side only
 * through those callbacks. Each callback reads its arguments from the Lua stack, touches the C#
 * object or static member, pushes any result and returns how many values it pushed. The per-object
 * fields are read and written through the object in stack slot 1, while the static paths and
 * Instance are read-only and ignore the stack. Exceptions are caught and turned into Lua errors by
 * toluaL_exception so they do not unwind into native code.
 */
using System;
using LuaInterface;
public class FramePlugins_GameEnvironmentWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so it is
		// attached to the GameEnvironment class table.
		L.BeginClass(typeof(FramePlugins.GameEnvironment), typeof(object));
		L.RegFunction("ResetStorePath", ResetStorePath);
		// Lua constructs objects through GameEnvironment.New(), which maps to the zero-argument
		// constructor wrapper below.
		L.RegFunction("New", _CreateFramePlugins_GameEnvironment);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// These seven names are per-object fields with both a getter and a setter, so Lua can
		// assign them on an object; for example, env.gameRootFolder = "x" runs set_gameRootFolder.
		L.RegVar("gameRootFolder", get_gameRootFolder, set_gameRootFolder);
		L.RegVar("assetRootFolder", get_assetRootFolder, set_assetRootFolder);
		L.RegVar("AssetCfgAllFile", get_AssetCfgAllFile, set_AssetCfgAllFile);
		L.RegVar("AssetCfgAutoDLFile", get_AssetCfgAutoDLFile, set_AssetCfgAutoDLFile);
		L.RegVar("AssetCfgURTFile", get_AssetCfgURTFile, set_AssetCfgURTFile);
		L.RegVar("assemblyFolder", get_assemblyFolder, set_assemblyFolder);
		L.RegVar("assemblyFile", get_assemblyFile, set_assemblyFile);
		// No setter is registered for these eight static members, so Lua can only read them
		// through this wrapper.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("OutGamePath", get_OutGamePath, null);
		L.RegVar("AssetRootPath", get_AssetRootPath, null);
		L.RegVar("StoragePath", get_StoragePath, null);
		L.RegVar("LogPath", get_LogPath, null);
		L.RegVar("AssetConfigPath", get_AssetConfigPath, null);
		L.RegVar("AssemblyFolder", get_AssemblyFolder, null);
		L.RegVar("AssemblyPath", get_AssemblyPath, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a function pointer under
	/// ahead-of-time compilation; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramePlugins_GameEnvironment(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs: New() pushes one object and returns 1,
			// while New(x) raises the ctor error instead.
			if (LuaDLL.lua_gettop(L) == 0)
			{				
				FramePlugins.GameEnvironment obj = new FramePlugins.GameEnvironment();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FramePlugins.GameEnvironment.New");
			}
		}
		catch(Exception e)
		{
			// A constructor exception becomes a Lua error rather than crossing back into the
			// native caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetStorePath(IntPtr L)
	{
		try
		{
			// Zero arguments are required, so Lua must call GameEnvironment.ResetStorePath() with
			// a dot; a colon call passes the table as an extra argument and fails this check.
			ToLua.CheckArgsCount(L, 0);
			FramePlugins.GameEnvironment.ResetStorePath();
			// Nothing is pushed back, so the Lua call yields no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameRootFolder(IntPtr L)
	{
		// o is declared before the try so the catch can pass it, together with the nil-index
		// message, to toluaL_exception.
		object o = null;
		try
		{
			// Slot 1 is the object the field is read from; if it is not a GameEnvironment, the
			// cast below throws and the error is reported through the catch. Every instance getter
			// and setter here follows this shape.
			o = ToLua.ToObject(L, 1);
			string ret = ((FramePlugins.GameEnvironment)o).gameRootFolder;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameRootFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetRootFolder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((FramePlugins.GameEnvironment)o).assetRootFolder;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetRootFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetCfgAllFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// The AssetCfg getters differ from the folder getters only in which field they read;
			// each pushes one string.
			string ret = ((FramePlugins.GameEnvironment)o).AssetCfgAllFile;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgAllFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetCfgAutoDLFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((FramePlugins.GameEnvironment)o).AssetCfgAutoDLFile;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgAutoDLFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetCfgURTFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((FramePlugins.GameEnvironment)o).AssetCfgURTFile;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgURTFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assemblyFolder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// This reads the lowercase per-object field, not the static AssemblyFolder exposed by
			// get_AssemblyFolder.
			string ret = ((FramePlugins.GameEnvironment)o).assemblyFolder;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assemblyFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assemblyFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((FramePlugins.GameEnvironment)o).assemblyFile;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assemblyFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// No stack slot is read; the static Instance is pushed through PushObject as the
			// single result.
			ToLua.PushObject(L, FramePlugins.GameEnvironment.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutGamePath(IntPtr L)
	{
		try
		{
			// The static path getters from here down to get_AssemblyPath read nothing from the
			// stack and return exactly one string each.
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.OutGamePath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetRootPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.AssetRootPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoragePath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.StoragePath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.LogPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetConfigPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.AssetConfigPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssemblyFolder(IntPtr L)
	{
		try
		{
			// AssemblyFolder here is the static member. The lowercase assemblyFolder handled by
			// get_assemblyFolder and set_assemblyFolder is the per-object field, and because Lua
			// names are case-sensitive the two never collide.
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.AssemblyFolder);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssemblyPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, FramePlugins.GameEnvironment.AssemblyPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameRootFolder(IntPtr L)
	{
		object o = null;
		try
		{
			// In a setter, slot 1 is the object being assigned to and slot 2 is the new value.
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			// Slot 2 is checked before the field is written, so if CheckString raises, the field
			// keeps its old value.
			string arg0 = ToLua.CheckString(L, 2);
			obj.gameRootFolder = arg0;
			// Setters push nothing, hence 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameRootFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetRootFolder(IntPtr L)
	{
		object o = null;
		try
		{
			// This follows the same slot-1 object and slot-2 value pattern as set_gameRootFolder.
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetRootFolder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetRootFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetCfgAllFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.AssetCfgAllFile = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgAllFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetCfgAutoDLFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.AssetCfgAutoDLFile = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgAutoDLFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetCfgURTFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			// This setter writes the URT config file name on the object in slot 1.
			obj.AssetCfgURTFile = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AssetCfgURTFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assemblyFolder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			// This assigns the per-object assemblyFolder field; the static AssemblyFolder has no
			// setter registered.
			obj.assemblyFolder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assemblyFolder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assemblyFile(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FramePlugins.GameEnvironment obj = (FramePlugins.GameEnvironment)o;
			string arg0 = ToLua.CheckString(L, 2);
			// This is the last writable field; its failure path reports the assemblyFile nil-index
			// message.
			obj.assemblyFile = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assemblyFile on a nil value");
		}
	}
}
