/*
 * Exposes the LuaBehaviourProxy type to Lua scripts through the ToLua binding layer. Register
 * declares the class in a LuaState and attaches each method callback and each property getter or
 * setter under its Lua name. Every callback reads its arguments from the Lua stack by position,
 * with the proxy instance at index 1. It then calls the matching member, pushes the result and
 * returns how many values it pushed. Each callback catches exceptions and turns them into Lua
 * errors, so they do not cross the native boundary.
 */
using System;

public class LuaFramework_LuaBehaviourProxyWrap 
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must run before any RegFunction or RegVar, and EndClass closes the class;
		// entries registered outside that pair are not attached to this type.
		L.BeginClass(typeof(LuaFramework.LuaBehaviourProxy), typeof(System.Object));
		L.RegFunction("GetScriptHandle", GetScriptHandle);
		L.RegFunction("IsAssetObject", IsAssetObject);
		L.RegFunction("ToString", ToString);
		L.RegFunction("StartCoroutine", StartCoroutine);
		L.RegFunction("StopCoroutine", StopCoroutine);
		L.RegFunction("GetBindObject", GetBindObject);
		L.RegFunction("UpdateInEditor", UpdateInEditor);
		L.RegFunction("GetBindName", GetBindName);
		// Mapping __tostring to ToLua's shared handler makes Lua's tostring() work on a proxy; the
		// ToString entry above is a separate method that must be called explicitly.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar takes a getter and then a setter; a null setter makes the field read-only from
		// Lua, so luaName is the only assignable entry here.
		L.RegVar("binder", get_binder, null);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("transform", get_transform, null);
		L.RegVar("luaName", get_luaName, set_luaName);
		L.RegVar("luaClass", get_luaClass, null);
		L.RegVar("luaInstance", get_luaInstance, null);
		L.RegVar("WeakAssetEnabled", get_WeakAssetEnabled, null);
		L.EndClass();
	}
	
	/// <summary>
	/// Marks the static method as a callback invoked from native Lua code, which ahead-of-time
	/// compiled platforms need for methods passed as function pointers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetScriptHandle(IntPtr L)
	{
		try
		{
            // A colon call puts self at index 1, so a count of 1 means no further parameters; a
            // wrong count raises a Lua error before the proxy is touched.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
			System.Object o = obj.GetScriptHandle();
            LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that exactly one result was pushed onto the stack.
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsAssetObject(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
			System.Boolean o = obj.IsAssetObject();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
			System.String o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartCoroutine(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
			// CheckIter converts stack slot 2 to an IEnumerator, or raises a Lua error if it
			// cannot.
			System.Collections.IEnumerator arg0 = LuaInterface.ToLua.CheckIter(L, 2);
			System.Object o = obj.StartCoroutine(arg0);
            LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopCoroutine(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);

            // ToVarObject accepts any Lua value rather than checking a type, so whatever
            // StartCoroutine pushed back to Lua can be passed here unchanged.
            System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.StopCoroutine(arg0);
			// Returning 0 means the Lua call produces no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBindObject(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
            // luaL_checknumber yields a double, and the cast truncates toward zero: for example,
            // 2.9 becomes 2 and -1.5 becomes -1.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Object o = obj.GetBindObject(arg0);
            LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateInEditor(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
			obj.UpdateInEditor();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBindName(IntPtr L)
	{
		try
		{
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)LuaInterface.ToLua.CheckObject<LuaFramework.LuaBehaviourProxy>(L, 1);
            // This reads the index the same way as GetBindObject, with the same truncation; the
            // string result is pushed with lua_pushstring.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetBindName(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_binder(IntPtr L)
	{
		// o is declared before the try so the catch can pass the possibly-null instance along with
		// the nil-index message.
		object o = null;
		
		try
		{
			// ToObject does no type check, unlike CheckObject; a wrong type fails at the cast, and
			// a nil self fails when the member is read.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.ScriptBinding.ScriptBehaviourBinder ret = ((LuaFramework.LuaBehaviourProxy)o).binder;
            LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index binder on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((LuaFramework.LuaBehaviourProxy)o).gameObject;
            // GameObject is a sealed type, so the sealed-type push variant is used instead of the
            // general Push.
            LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((LuaFramework.LuaBehaviourProxy)o).transform;
            LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_luaName(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.String ret = ((LuaFramework.LuaBehaviourProxy)o).luaName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaName on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_luaClass(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.LuaBehaviourClassCache ret = ((LuaFramework.LuaBehaviourProxy)o).luaClass;
            // The class cache is pushed through PushObject rather than the overloads used for the
            // other getters.
            LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaClass on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_luaInstance(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaTable ret = ((LuaFramework.LuaBehaviourProxy)o).luaInstance;
            LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaInstance on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WeakAssetEnabled(IntPtr L)
	{
		try
		{
			// WeakAssetEnabled is static, so nothing is read from the stack; every proxy and the
			// class itself report the same value.
			LuaInterface.LuaDLL.lua_pushboolean(L, LuaFramework.LuaBehaviourProxy.WeakAssetEnabled);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_luaName(IntPtr L)
	{
		object o = null;
		
		try
		{
			// In the setter, self is at slot 1 and the new value is at slot 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.LuaBehaviourProxy obj = (LuaFramework.LuaBehaviourProxy)o;
			// The value is converted before the assignment, so a failed conversion raises a Lua
			// error and leaves luaName unchanged.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.luaName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaName on a nil value");
		}
	}
}
