/// <summary>
/// Exposes FramePlugins.GraphicSettingPerformerBase to Lua through ToLua. Register opens a class
/// table with System.Object as its Lua base, binds the callbacks below under Lua names, and has to
/// close with EndClass after every binding. Each callback reads its arguments from the Lua stack,
/// calls into C#, pushes any result and returns how many values it pushed. toluaL_exception turns a
/// thrown exception into a Lua error so it does not cross into native code.
/// </summary>
public class FramePlugins_GraphicSettingPerformerBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.GraphicSettingPerformerBase), typeof(System.Object), null);
		L.RegFunction("QueryActivityByGraphicLevel", QueryActivityByGraphicLevel);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, set_Instance);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int QueryActivityByGraphicLevel(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the instance in slot 1, as a colon call
			// passes it, and the level behaviour in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FramePlugins.GraphicSettingPerformerBase obj = (FramePlugins.GraphicSettingPerformerBase)LuaInterface.ToLua.CheckObject<FramePlugins.GraphicSettingPerformerBase>(L, 1);
			FramePlugins.GraphicLevelBehaviour arg0 = (FramePlugins.GraphicLevelBehaviour)LuaInterface.ToLua.CheckObject<FramePlugins.GraphicLevelBehaviour>(L, 2);
			bool o = obj.QueryActivityByGraphicLevel(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, FramePlugins.GraphicSettingPerformerBase.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Instance(System.IntPtr L)
	{
		try
		{
			// The new instance is read from slot 2; slot 1 is not read here, and nothing is pushed
			// back.
			FramePlugins.GraphicSettingPerformerBase.Instance = (FramePlugins.GraphicSettingPerformerBase)LuaInterface.ToLua.CheckObject<FramePlugins.GraphicSettingPerformerBase>(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
