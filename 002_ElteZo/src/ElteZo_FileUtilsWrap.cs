/// <summary>
/// Binds the static methods of ElteZo.FileUtils into a Lua table named "FileUtils". Each wrapper
/// checks the Lua arguments, calls the C# method and pushes its results. The int it returns is how
/// many values Lua receives.
/// </summary>
public class ElteZo_FileUtilsWrap
{
	/// <summary>
	/// Must run once on a LuaState before Lua scripts call FileUtils. Every RegFunction call has to
	/// sit between BeginStaticLibs and EndStaticLibs, because those two calls open and close the
	/// "FileUtils" table that the functions are stored in.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("FileUtils");
		// Each Lua name matches the C# method name exactly, including the lowercase ones such as
		// getCRC and removeFileList, so scripts must use the same spelling and case.
		L.RegFunction("Delete", Delete);
		L.RegFunction("Exists", Exists);
		L.RegFunction("Move", Move);
		L.RegFunction("IsExistsDirectory", IsExistsDirectory);
		L.RegFunction("CreateDirectory", CreateDirectory);
		L.RegFunction("DeletedDirectory", DeletedDirectory);
		L.RegFunction("getCRCString", getCRCString);
		L.RegFunction("getCRC", getCRC);
		L.RegFunction("GetFileSize", GetFileSize);
		L.RegFunction("getResourcesCRC", getResourcesCRC);
		L.RegFunction("TryGetCRC", TryGetCRC);
		L.RegFunction("getMD5", getMD5);
		L.RegFunction("getDataFromFile", getDataFromFile);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("SaveFile", SaveFile);
		L.RegFunction("ExtractZipFileInThread", ExtractZipFileInThread);
		L.RegFunction("ExtractZipFile", ExtractZipFile);
		L.RegFunction("GetExtractedZipSize", GetExtractedZipSize);
		L.RegFunction("removeFileList", removeFileList);
		L.RegFunction("GetAvailableSpace", GetAvailableSpace);
		L.RegFunction("CopyTo", CopyTo);
		L.RegFunction("CreateFile", CreateFile);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the static method as a LuaCSFunction callback that native Lua code can
	/// call. The same pattern repeats for every wrapper below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Delete(System.IntPtr L)
	{
		// C# exceptions are caught and turned into Lua errors by toluaL_exception, so they reach
		// the script as Lua errors rather than leaving the callback as .NET exceptions.
		try
		{
			// CheckArgsCount needs exactly one argument, so a Lua call with zero or two arguments
			// raises an error before the file method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			ElteZo.FileUtils.Delete(arg0);
			// Returning 0 tells Lua that the call yields no values.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Exists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			// The bool comes back to Lua as a real boolean, not as 0 or 1.
			bool o = ElteZo.FileUtils.Exists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Move(System.IntPtr L)
	{
		try
		{
			// The two paths are Lua arguments 1 and 2 in that order, and Lua argument indexes
			// start at 1.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);

			ElteZo.FileUtils.Move(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsExistsDirectory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			bool o = ElteZo.FileUtils.IsExistsDirectory(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateDirectory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			ElteZo.FileUtils.CreateDirectory(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeletedDirectory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			// The Lua name copies the C# spelling DeletedDirectory, not CreateDirectory's matching
			// form.
			ElteZo.FileUtils.DeletedDirectory(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getCRCString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			string o = ElteZo.FileUtils.getCRCString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getCRC(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			uint o = ElteZo.FileUtils.getCRC(arg0);
			// The uint CRC is pushed as a Lua number; a double holds every uint value exactly, so
			// no precision is lost.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			int o = ElteZo.FileUtils.GetFileSize(arg0);
			// The size comes from an int and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getResourcesCRC(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			uint o = ElteZo.FileUtils.getResourcesCRC(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks an overload by the number of Lua arguments. In every branch Lua argument 2 is never
	/// read; it only fills the slot of the C# out parameter. Missing range bounds default to 0 and
	/// long.MaxValue.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TryGetCRC(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. For example, TryGetCRC(path, nil,
			// 100) gives 3 and takes the second branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1;
				// With two arguments the call becomes TryGetCRC(path, out crc, 0, long.MaxValue).
				long o = ElteZo.FileUtils.TryGetCRC(arg0, out arg1, 0L, long.MaxValue);
				// Two values are returned in order: first the long result, pushed as a 64-bit
				// value so it is not rounded to a double, then the CRC from the out parameter.
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
				return 2;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1;
				// tolua_checkint64 raises an error if argument 3 is not a valid 64-bit integer
				// value.
				long arg2 = (long)LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				long o = ElteZo.FileUtils.TryGetCRC(arg0, out arg1, arg2, long.MaxValue);
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
				return 2;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				uint arg1;
				long arg2 = (long)LuaInterface.LuaDLL.tolua_checkint64(L, 3);
				long arg3 = (long)LuaInterface.LuaDLL.tolua_checkint64(L, 4);
				long o = ElteZo.FileUtils.TryGetCRC(arg0, out arg1, arg2, arg3);
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
				return 2;
			}
			else
			{
				// Any other count, such as a single argument, raises a Lua error with this
				// message. The return value only satisfies the int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.FileUtils.TryGetCRC");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getMD5(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			string o = ElteZo.FileUtils.getMD5(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getDataFromFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			byte[] o = ElteZo.FileUtils.getDataFromFile(arg0);
			// ToLua.Push hands the byte array to Lua as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckByteBuffer turns Lua argument 2 into a byte array and raises an error if it
			// can't.
			byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);

			// WriteBytes and SaveFile take the same arguments and report a bool.
			bool o = ElteZo.FileUtils.WriteBytes(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SaveFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);

			bool o = ElteZo.FileUtils.SaveFile(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExtractZipFileInThread(System.IntPtr L)
	{
		try
		{
			// Accepts 2, 3 or 4 arguments. Any missing third or fourth argument is passed to the
			// C# method as null.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				// A call with only two paths passes null for both optional parameters, so no third
				// string and no callback is supplied.
				ElteZo.FileUtils.ExtractZipFileInThread(arg0, arg1, null, null);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.FileUtils.ExtractZipFileInThread(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				// CheckDelegate wraps the Lua function given as argument 4 in an Action<int>, so
				// the C# side can call back into Lua with an int.
				System.Action<int> arg3 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 4);
				ElteZo.FileUtils.ExtractZipFileInThread(arg0, arg1, arg2, arg3);
				// Returns no values to Lua; nothing is pushed here for the result of the
				// extraction.
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.FileUtils.ExtractZipFileInThread");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExtractZipFile(System.IntPtr L)
	{
		try
		{
			// Like the threaded form, but with no callback slot, so it accepts only 2 or 3
			// arguments.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				ElteZo.FileUtils.ExtractZipFile(arg0, arg1, null);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.FileUtils.ExtractZipFile(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// One argument or more than three raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.FileUtils.ExtractZipFile");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetExtractedZipSize(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With one argument the second parameter is passed as null.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				long o = ElteZo.FileUtils.GetExtractedZipSize(arg0, null);
				// The size is pushed as a 64-bit value so large sizes keep their full value.
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				long o = ElteZo.FileUtils.GetExtractedZipSize(arg0, arg1);
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.FileUtils.GetExtractedZipSize");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int removeFileList(System.IntPtr L)
	{
		try
		{
			// Both arguments are required strings, in the order given to removeFileList.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);

			ElteZo.FileUtils.removeFileList(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAvailableSpace(System.IntPtr L)
	{
		try
		{
			// Needs exactly zero arguments, so any argument passed from Lua is an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			long o = ElteZo.FileUtils.GetAvailableSpace();
			// The available space is pushed as a 64-bit value, as the extracted zip size is above.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CopyTo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checkboolean requires argument 3 to be a real boolean and raises an error
			// otherwise.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);

			// The paths and flag pass through in Lua argument order, and Lua gets back the bool
			// result.
			bool o = ElteZo.FileUtils.CopyTo(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// As with CopyTo, the flag must be a real Lua boolean.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

			System.IO.FileStream o = ElteZo.FileUtils.CreateFile(arg0, arg1);
			// The FileStream goes to Lua as an object reference. Nothing in this wrapper closes or
			// disposes it, so the Lua side that receives it holds the open stream.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
