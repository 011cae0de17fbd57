/*
 * Registers the loader type under ElteZo.ServiceBehaviour, exposing a static path query, a
 * two-string load and a level load. Load and LoadLevel push the returned enumerator to Lua without
 * stepping it. LoadLevel is the only callback here that branches on stack size, which lets its
 * last parameter act as optional.
 */
using System;
using System;
using Object = UnityEngine.Object;
using System.Collections;

/// <summary>
/// Exposes ElteZo.BaseLoader to Lua; Load and LoadLevel hand back IEnumerator objects that the
/// caller is expected to drive as coroutines.
/// </summary>
public class ElteZo_BaseLoaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ElteZo.BaseLoader), typeof(ElteZo.ServiceBehaviour), null);
		L.RegFunction("GetRelativePath", new LuaInterface.LuaCSFunction(GetRelativePath));
		L.RegFunction("Load", new LuaInterface.LuaCSFunction(Load));
		L.RegFunction("LoadLevel", new LuaInterface.LuaCSFunction(LoadLevel));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRelativePath(IntPtr L)
	{
		try
		{
			// The method is static, so Lua calls BaseLoader.GetRelativePath() with a dot; a colon
			// call adds self and fails the zero-argument check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			string o = ElteZo.BaseLoader.GetRelativePath();
			LuaInterface.LuaDLL.lua_pushstring(L, o);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Three slots are expected: the loader and two strings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);

			ElteZo.BaseLoader obj = (ElteZo.BaseLoader)LuaInterface.ToLua.CheckObject<ElteZo.BaseLoader>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Collections.IEnumerator o = obj.Load(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadLevel(IntPtr L)
	{
		try
		{
			// lua_gettop counts every slot including self. So loader:LoadLevel(a, b, false) gives
			// 4, and adding one more boolean gives 5.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				ElteZo.BaseLoader obj = (ElteZo.BaseLoader)LuaInterface.ToLua.CheckObject<ElteZo.BaseLoader>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				// With four slots the last LoadLevel parameter is fixed to true, so leaving it out
				// from Lua is the same as passing true.
				System.Collections.IEnumerator o = obj.LoadLevel(arg0, arg1, arg2, true);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				ElteZo.BaseLoader obj = (ElteZo.BaseLoader)LuaInterface.ToLua.CheckObject<ElteZo.BaseLoader>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				System.Collections.IEnumerator o = obj.LoadLevel(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as a call that drops self or the first flag, raises a Lua
				// error with this message instead of reaching LoadLevel.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.BaseLoader.LoadLevel");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// The operands are not type-checked, so a non-Object value fails the cast and returns
			// as a Lua error. Under Unity's equality, a destroyed object compares equal to nil.
			Object arg0 = (Object)LuaInterface.ToLua.ToObject(L, 1);
			Object arg1 = (Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
