/*
 * Exposes ElteZo.QuaveTor to Lua with a readable and writable AutoReleaseList variable and a Lua
 * == operator. Register must run on a state before Lua code touches the class. The accessors take
 * the component from stack slot 1 and return the number of values they pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for ElteZo.QuaveTor. Unity members come from the MonoBehaviour base class
/// registered separately.
/// </summary>
public class ElteZo_QuaveTorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.QuaveTor), typeof(UnityEngine.MonoBehaviour), null);
		// Lua == on two wrapped objects is routed to UnityEngine.Object's overloaded operator, so
		// a destroyed object compares equal to null instead of by reference.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("AutoReleaseList", new LuaCSFunction(get_AutoReleaseList), new LuaCSFunction(set_AutoReleaseList));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// A non-Object argument makes this cast throw, and the catch below turns that into a
			// Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoReleaseList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.QuaveTor obj = (ElteZo.QuaveTor)o;
            System.Collections.Generic.List<ElteZo.IRefCounter> ret = obj.AutoReleaseList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is declared outside the try so the handler gets whatever slot 1 held, along with
			// the nil-index message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoReleaseList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoReleaseList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.QuaveTor obj = (ElteZo.QuaveTor)o;
            // This raises a Lua error when argument 2 is not a List of IRefCounter.
            System.Collections.Generic.List<ElteZo.IRefCounter> arg0 = (System.Collections.Generic.List<ElteZo.IRefCounter>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ElteZo.IRefCounter>));
			obj.AutoReleaseList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoReleaseList on a nil value");
		}
	}
}
