/*
 * Exposes AndroidJavaClass to Lua: Register declares it as a subclass of AndroidJavaObject and
 * attaches a constructor and string conversion. The constructor callback reads a class name from
 * the Lua stack and pushes the new wrapper back as its single result.
 */
using System;
using LuaInterface;

public class UnityEngine_AndroidJavaClassWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AndroidJavaClass), typeof(UnityEngine.AndroidJavaObject), null);
		L.RegFunction("New", _CreateUnityEngine_AndroidJavaClass);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AndroidJavaClass(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any other argument count, including zero, raises a Lua error instead of choosing an
			// overload.
			if (count == 1)
			{
				string className = ToLua.CheckString(L, 1);
				UnityEngine.AndroidJavaClass obj = new UnityEngine.AndroidJavaClass(className);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AndroidJavaClass.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
