/// <summary>
/// Exposes FramePlugins.GameContext to Lua through the ToLua binding. Register declares the class
/// with MonoBehaviour as its base, then attaches a Start method, an equality metamethod, string
/// conversion and seven Transform-typed properties, each backed by a getter and a setter callback.
/// Every callback receives the Lua state pointer, reads the instance from stack slot 1 (and, for
/// setters, the new value from slot 2), calls into the GameContext, and returns how many values it
/// pushed. Any exception is caught and passed to toluaL_exception, whose result is returned to Lua
/// in place of a normal count.
/// </summary>
public class FramePlugins_GameContextWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua code reach inherited members through this
		// class. Every registration up to EndClass lands in this class's table, so EndClass must
		// close the block.
		L.BeginClass(typeof(FramePlugins.GameContext), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(Start));
		// Binding __eq routes Lua's == on two GameContext values to op_Equality below, instead of
		// Lua's default identity comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so reading obj.UICamera in Lua calls get_UICamera
		// and assigning to it calls set_UICamera. The six lines below follow the same pattern.
		L.RegVar("UICamera", new LuaInterface.LuaCSFunction(get_UICamera), new LuaInterface.LuaCSFunction(set_UICamera));
		L.RegVar("PopList", new LuaInterface.LuaCSFunction(get_PopList), new LuaInterface.LuaCSFunction(set_PopList));
		L.RegVar("UIList", new LuaInterface.LuaCSFunction(get_UIList), new LuaInterface.LuaCSFunction(set_UIList));
		L.RegVar("GuideCamera", new LuaInterface.LuaCSFunction(get_GuideCamera), new LuaInterface.LuaCSFunction(set_GuideCamera));
		L.RegVar("LoginMainStageLoading", new LuaInterface.LuaCSFunction(get_LoginMainStageLoading), new LuaInterface.LuaCSFunction(set_LoginMainStageLoading));
		L.RegVar("CommonAwardPool", new LuaInterface.LuaCSFunction(get_CommonAwardPool), new LuaInterface.LuaCSFunction(set_CommonAwardPool));
		L.RegVar("MapGarbagePool", new LuaInterface.LuaCSFunction(get_MapGarbagePool), new LuaInterface.LuaCSFunction(set_MapGarbagePool));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled platforms require for such entry points.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		try
		{
			// The single expected argument is the instance itself, as passed by a Lua call like
			// ctx:Start(). Any other argument count raises an error before Start runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)LuaInterface.ToLua.CheckObject<FramePlugins.GameContext>(L, 1);
			obj.Start();
			// Zero means nothing was pushed, so the Lua call yields no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception becomes a Lua error, and the returned value goes back to Lua instead
			// of a result count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A non-Unity value fails at this cast, and the
			// InvalidCastException is reported through the catch block.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object overloads ==, so a destroyed Unity object compares equal to null
			// here, unlike plain reference equality.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so one result is reported.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UICamera(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read, possibly
		// null, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// Slot 1 holds the table or userdata being indexed. If it does not map to a
			// GameContext, the cast or the property read below throws and the catch block reports
			// it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).UICamera;
			// The Transform is pushed as the single return value for the Lua field read.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UICamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PopList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).PopList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PopList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).UIList;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GuideCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).GuideCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GuideCamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoginMainStageLoading(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).LoginMainStageLoading;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoginMainStageLoading on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CommonAwardPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).CommonAwardPool;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CommonAwardPool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MapGarbagePool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((FramePlugins.GameContext)o).MapGarbagePool;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MapGarbagePool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UICamera(System.IntPtr L)
	{
		// As in the getters, o is kept outside the try so the error report can include it.
		object o = null;

		try
		{
			// The target instance is read and cast before the new value is checked, so a
			// wrong-typed target fails first.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			// Slot 2 holds the value on the right of the Lua assignment, and CheckObject verifies
			// it is a Transform before the property is touched.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.UICamera = arg0;
			// A setter pushes nothing back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UICamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PopList(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same order as set_UICamera: instance from slot 1, then a type-checked Transform from
			// slot 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.PopList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PopList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.UIList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_GuideCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.GuideCamera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GuideCamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LoginMainStageLoading(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 resolved to null, obj is null, and the assignment two lines down throws
			// NullReferenceException, which the catch block reports with this property's message.
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.LoginMainStageLoading = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LoginMainStageLoading on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CommonAwardPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.CommonAwardPool = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CommonAwardPool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MapGarbagePool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FramePlugins.GameContext obj = (FramePlugins.GameContext)o;
			// CheckObject raises an error for a non-Transform value, so MapGarbagePool keeps its
			// previous value when that happens.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.MapGarbagePool = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MapGarbagePool on a nil value");
		}
	}
}
