/*
 * Publishes the frame-rate controller to Lua as a MonoBehaviour-derived class with a static
 * singleton accessor, five instance methods, Unity equality and string conversion. Each callback
 * first checks the exact number of stack slots, with the instance in slot 1 for method calls. It
 * then converts Lua numbers and booleans to the C# parameter types before forwarding the call.
 * GetInstance and __eq are the only callbacks here that return a value to Lua.
 */
using System;
using System;
using Object = UnityEngine.Object;

/// <summary>
/// Exposes ElteZo.AutoFrameRate to Lua with fixed arity checks on every method.
/// </summary>
public class ElteZo_AutoFrameRateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ElteZo.AutoFrameRate), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(GetInstance));
		L.RegFunction("SetAutoFrameRate", new LuaInterface.LuaCSFunction(SetAutoFrameRate));
		L.RegFunction("StopAndSetDefault", new LuaInterface.LuaCSFunction(StopAndSetDefault));
		L.RegFunction("StartUpdate", new LuaInterface.LuaCSFunction(StartUpdate));
		L.RegFunction("SetHighFrameRate", new LuaInterface.LuaCSFunction(SetHighFrameRate));
		L.RegFunction("SetFrameRate", new LuaInterface.LuaCSFunction(SetFrameRate));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// No slots are allowed, so the call must be AutoFrameRate.GetInstance() with a dot
			// rather than a colon.
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ElteZo.AutoFrameRate obj = ElteZo.AutoFrameRate.GetInstance();
			LuaInterface.ToLua.Push(L, obj);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAutoFrameRate(IntPtr L)
	{
		try
		{
			// Four slots are expected: the instance, two integer arguments and one float, as in
			// afr:SetAutoFrameRate(a, b, c).
			LuaInterface.ToLua.CheckArgsCount(L, 4);

			ElteZo.AutoFrameRate obj = (ElteZo.AutoFrameRate)LuaInterface.ToLua.CheckObject<ElteZo.AutoFrameRate>(L, 1);
			// The cast truncates toward zero, so 59.7 from Lua becomes 59 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetAutoFrameRate(arg0, arg1, arg2);

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopAndSetDefault(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			ElteZo.AutoFrameRate obj = (ElteZo.AutoFrameRate)LuaInterface.ToLua.CheckObject<ElteZo.AutoFrameRate>(L, 1);
			obj.StopAndSetDefault();

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartUpdate(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			ElteZo.AutoFrameRate obj = (ElteZo.AutoFrameRate)LuaInterface.ToLua.CheckObject<ElteZo.AutoFrameRate>(L, 1);
			// luaL_checkboolean requires a boolean in slot 2, so a number or nil raises a Lua
			// error instead of being treated as truthy.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.StartUpdate(arg0);

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetHighFrameRate(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			ElteZo.AutoFrameRate obj = (ElteZo.AutoFrameRate)LuaInterface.ToLua.CheckObject<ElteZo.AutoFrameRate>(L, 1);
			// The Lua double is narrowed to float before SetHighFrameRate receives it.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetHighFrameRate(arg0);

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFrameRate(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);

			ElteZo.AutoFrameRate obj = (ElteZo.AutoFrameRate)LuaInterface.ToLua.CheckObject<ElteZo.AutoFrameRate>(L, 1);
			// Slot 2 truncates to int, so 30.9 gives 30, while slot 3 keeps its fractional part as
			// a float.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetFrameRate(arg0, arg1);

			return 0;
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

			// A value that is not a UnityEngine.Object fails this cast and is reported through the
			// catch as a Lua error.
			Object arg0 = (Object)LuaInterface.ToLua.ToObject(L, 1);
			Object arg1 = (Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded equality applies, so a destroyed instance compares equal to nil.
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
