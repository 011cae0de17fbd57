/// <summary>
/// Gives Lua a Dispose method on the ListenerObj values that DestroyListener.ListenerDestroy
/// returns, with System.Object as the Lua base.
/// </summary>
public class FramePlugins_ScriptBinding_DestroyListener_ListenerObjWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ScriptBinding.DestroyListener.ListenerObj), typeof(System.Object), null);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Only the handle itself may be passed, as in handle:Dispose(), and nothing is
			// returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.DestroyListener.ListenerObj obj = (FramePlugins.ScriptBinding.DestroyListener.ListenerObj)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.DestroyListener.ListenerObj>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
