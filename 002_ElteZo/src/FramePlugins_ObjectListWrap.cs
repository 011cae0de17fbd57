/// <summary>
/// Binds FramePlugins.ObjectList, a MonoBehaviour subclass, into Lua with two instance methods,
/// Unity-aware equality, string conversion and a read/write ObjectLst field. The method callbacks
/// check the argument count and types before they call the component. The field accessors skip the
/// count check and cast slot 1 directly, so a nil or wrong target shows up as a caught exception.
/// </summary>
public class FramePlugins_ObjectListWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ObjectList), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Find", Find);
		L.RegFunction("toArrayList", toArrayList);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("ObjectLst", get_ObjectLst, set_ObjectLst);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FramePlugins.ObjectList obj = (FramePlugins.ObjectList)LuaInterface.ToLua.CheckObject<FramePlugins.ObjectList>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Object o = obj.Find(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int toArrayList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ObjectList obj = (FramePlugins.ObjectList)LuaInterface.ToLua.CheckObject<FramePlugins.ObjectList>(L, 1);
			System.Collections.ArrayList o = obj.toArrayList();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity value makes the cast throw and becomes a
			// Lua error. The Unity == operator on the next line treats a destroyed object as equal
			// to null, so Lua comparisons follow Unity's object lifetime.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ObjectLst(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is read unchecked. If it is nil, the cast gives null and the field access
			// throws, which the catch reports with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Object> ret = ((FramePlugins.ObjectList)o).ObjectLst;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o lets toluaL_exception report a nil target with this message instead of the
			// raw exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ObjectLst on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ObjectLst(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.ObjectList obj = (FramePlugins.ObjectList)o;
			// The value in slot 2 has to be a List<UnityEngine.Object> for the check to pass;
			// otherwise a Lua error is raised before the field changes.
			System.Collections.Generic.List<UnityEngine.Object> arg0 = (System.Collections.Generic.List<UnityEngine.Object>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Object>));
			obj.ObjectLst = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ObjectLst on a nil value");
		}
	}
}
