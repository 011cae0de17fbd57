/// <summary>
/// Exposes FramePlugins.ScriptBinding.DestroyListener, a MonoBehaviour, to Lua so scripts can
/// register and remove System.Action callbacks on it. ListenerDestroy is bound as a static function
/// that takes a GameObject; the other methods are instance calls with the component in slot 1.
/// CheckDelegate turns each Lua function into a System.Action before it reaches C#. Thrown
/// exceptions become Lua errors through toluaL_exception.
/// </summary>
public class FramePlugins_ScriptBinding_DestroyListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ScriptBinding.DestroyListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ListenerDestroy", ListenerDestroy);
		L.RegFunction("AddDestroyListener", AddDestroyListener);
		L.RegFunction("RemoveDestroyListener", RemoveDestroyListener);
		L.RegFunction("ClearDelegateByTargetType", ClearDelegateByTargetType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ListenerDestroy(System.IntPtr L)
	{
		try
		{
			// No self is read. Slot 1 holds the GameObject itself, so Lua calls this with a dot,
			// as DestroyListener.ListenerDestroy(go, fn).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// CheckDelegate converts the Lua function in slot 2 into a System.Action that C# can
			// invoke.
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			FramePlugins.ScriptBinding.DestroyListener.ListenerObj o = FramePlugins.ScriptBinding.DestroyListener.ListenerDestroy(arg0, arg1);
			// The returned ListenerObj reaches Lua as a value whose Dispose method is bound by the
			// ListenerObj wrapper.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddDestroyListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FramePlugins.ScriptBinding.DestroyListener obj = (FramePlugins.ScriptBinding.DestroyListener)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.DestroyListener>(L, 1);
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			System.Action o = obj.AddDestroyListener(arg0);
			// The delegate returned by AddDestroyListener goes back to Lua as the single result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveDestroyListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FramePlugins.ScriptBinding.DestroyListener obj = (FramePlugins.ScriptBinding.DestroyListener)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.DestroyListener>(L, 1);
			// The Lua function is converted to an Action again here; RemoveDestroyListener decides
			// which registration it removes.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.RemoveDestroyListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearDelegateByTargetType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FramePlugins.ScriptBinding.DestroyListener obj = (FramePlugins.ScriptBinding.DestroyListener)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.DestroyListener>(L, 1);
			// CheckMonoType requires slot 2 to hold a System.Type, which is then passed to
			// ClearDelegateByTargetType.
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			obj.ClearDelegateByTargetType(arg0);
			return 0;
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
			// Same Unity-aware equality as the other wrappers: the casts throw for non-Unity
			// values, and a destroyed object compares equal to null.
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
}
