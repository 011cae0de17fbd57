/// <summary>
/// Binds FramePlugins.ScriptBinding.ObjectArray, a MonoBehaviour, to Lua with Unity-aware equality
/// and a read/write array field of UnityEngine.Object. The accessors read the component unchecked
/// from slot 1 and report a nil target with a nil-index error.
/// </summary>
public class FramePlugins_ScriptBinding_ObjectArrayWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ScriptBinding.ObjectArray), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("array", get_array, set_array);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A non-Unity value makes the cast throw; under Unity's == operator a destroyed object
			// compares equal to null.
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
	static int get_array(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object[] ret = ((FramePlugins.ScriptBinding.ObjectArray)o).array;
			// The field is pushed as one Lua value. A nil target fails at the field access on the
			// line above and is reported with the message in the catch.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index array on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_array(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.ScriptBinding.ObjectArray obj = (FramePlugins.ScriptBinding.ObjectArray)o;
			// CheckObjectArray converts the value in slot 2 into a UnityEngine.Object array before
			// it replaces the field.
			UnityEngine.Object[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Object>(L, 2);
			obj.array = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index array on a nil value");
		}
	}
}
