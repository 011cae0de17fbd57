/*
 * Exposes AndroidJavaProxy to Lua: Register attaches a constructor, Invoke, the Java-style equals,
 * hashCode and toString, and a read-only javaInterface property between BeginClass and EndClass.
 * Each callback reads its arguments from the Lua stack by position, with slot 1 holding the proxy
 * itself. It calls the proxy, pushes one result and turns any .NET exception into a Lua error. The
 * constructor and Invoke choose an overload by testing argument types in a fixed order.
 */
using System;
using LuaInterface;

public class UnityEngine_AndroidJavaProxyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AndroidJavaProxy), typeof(object), null);
		L.RegFunction("Invoke", Invoke);
		L.RegFunction("equals", equals);
		L.RegFunction("hashCode", hashCode);
		L.RegFunction("toString", toString);
		L.RegFunction("New", _CreateUnityEngine_AndroidJavaProxy);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter leaves javaInterface readable but not assignable from Lua.
		L.RegVar("javaInterface", get_javaInterface, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AndroidJavaProxy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The string test runs first, so a string argument always builds the proxy from an
			// interface name, and only a non-string argument reaches the AndroidJavaClass check.
			if (count == 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				string javaInterface = ToLua.ToString(L, 1);
				UnityEngine.AndroidJavaProxy obj = new UnityEngine.AndroidJavaProxy(javaInterface);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<UnityEngine.AndroidJavaClass>(L, 1))
			{
				UnityEngine.AndroidJavaClass javaInterface = (UnityEngine.AndroidJavaClass)ToLua.ToObject(L, 1);
				UnityEngine.AndroidJavaProxy obj = new UnityEngine.AndroidJavaProxy(javaInterface);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AndroidJavaProxy.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Argument 3 is tested as a generic object array before the AndroidJavaObject array
			// form, so an array that passes both checks goes to the object[] overload.
			if (count == 3 && TypeChecker.CheckTypes<object[]>(L, 3))
			{
				// Arguments 1 and 2 are validated only after argument 3 has chosen the overload.
				UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)ToLua.CheckObject<UnityEngine.AndroidJavaProxy>(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				object[] args = ToLua.ToObjectArray(L, 3);
				UnityEngine.AndroidJavaObject ret = obj.Invoke(methodName, args);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.AndroidJavaObject[]>(L, 3))
			{
				UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)ToLua.CheckObject<UnityEngine.AndroidJavaProxy>(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				UnityEngine.AndroidJavaObject[] javaArgs = ToLua.ToObjectArray<UnityEngine.AndroidJavaObject>(L, 3);
				UnityEngine.AndroidJavaObject ret = obj.Invoke(methodName, javaArgs);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else
			{
				// Any count other than 3, or an argument 3 that matches neither array form, ends
				// here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaProxy.Invoke");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int equals(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the proxy and the AndroidJavaObject it is compared
			// with.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)ToLua.CheckObject<UnityEngine.AndroidJavaProxy>(L, 1);
			UnityEngine.AndroidJavaObject javaObject = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 2);
			bool ret = obj.equals(javaObject);
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int hashCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)ToLua.CheckObject<UnityEngine.AndroidJavaProxy>(L, 1);
			int ret = obj.hashCode();
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int toString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)ToLua.CheckObject<UnityEngine.AndroidJavaProxy>(L, 1);
			string ret = obj.toString();
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_javaInterface(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, and o is declared outside the try so the handler
			// receives it together with the nil-index message used when there is no receiver.
			o = ToLua.ToObject(L, 1);
			UnityEngine.AndroidJavaProxy obj = (UnityEngine.AndroidJavaProxy)o;
			UnityEngine.AndroidJavaClass ret = obj.javaInterface;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index javaInterface on a nil value");
		}
	}
}
