/*
 * Exposes ElteZo.Item.PopManager to Lua scripts through the tolua runtime: Register installs a
 * class table whose functions and fields route to the static callbacks below. Every callback
 * receives the raw Lua state, reads its arguments by stack index (index 1 is the PopManager
 * instance, so Lua calls use colon syntax), forwards to the C# member and pushes the result. Each
 * callback returns how many values it left on the stack. Managed exceptions are caught and turned
 * into Lua errors rather than crossing the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Bridges ElteZo.Item.PopManager to Lua: each method checks the Lua stack, calls the matching
/// PopManager member and pushes any result back.
/// </summary>
public class ElteZo_Item_PopManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class table; all registrations must sit between BeginClass and EndClass,
	/// because EndClass closes the table that the RegFunction and RegVar calls fill.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers PopManager with System.Object as its base, so lookups that miss on this table
		// fall back to the members registered for System.Object.
		L.BeginClass(typeof(ElteZo.Item.PopManager), typeof(System.Object));
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("PriorityToLayoutIndex", PriorityToLayoutIndex);
		L.RegFunction("AddPopPanel", AddPopPanel);
		L.RegFunction("GetTopPopLayout", GetTopPopLayout);
		L.RegFunction("GetPoplayoutCount", GetPoplayoutCount);
		L.RegFunction("GetPopLayoutByType", GetPopLayoutByType);
		L.RegFunction("FindFirstPopLayoutByID", FindFirstPopLayoutByID);
		L.RegFunction("HasPopPanel", HasPopPanel);
		L.RegFunction("RemovePopPanel", RemovePopPanel);
		L.RegFunction("getPopCount", getPopCount);
		L.RegFunction("getPanelList", getPanelList);
		L.RegFunction("TouchOutOfBounds", TouchOutOfBounds);
		L.RegFunction("HandPreDialogState", HandPreDialogState);
		L.RegFunction("RemoveAllDialog", RemoveAllDialog);
		// Lua creates instances through PopManager.New(), which maps to the constructor callback
		// rather than to a C# method of that name.
		L.RegFunction("New", _CreateElteZo_Item_PopManager);
		// The __tostring metamethod lets Lua's tostring() use the object's C# ToString through the
		// shared tolua helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and setter, so reading or assigning the field from Lua runs
		// those callbacks instead of touching a Lua table slot.
		L.RegVar("PopToTopCallBack", get_PopToTopCallBack, set_PopToTopCallBack);
		L.RegVar("PopEmptyCallBack", get_PopEmptyCallBack, set_PopEmptyCallBack);
		L.RegVar("_curStageShowState", get__curStageShowState, set__curStageShowState);
		L.RegVar("HideCurStageDelegate", get_HideCurStageDelegate, set_HideCurStageDelegate);
		L.RegVar("ShowCurStageDelegate", get_ShowCurStageDelegate, set_ShowCurStageDelegate);
		L.RegVar("isOpenBlur", get_isOpenBlur, set_isOpenBlur);
		L.RegVar("blur", get_blur, set_blur);
		L.RegVar("_blurBG", get__blurBG, set__blurBG);
		L.RegVar("_lampNotice", get__lampNotice, set__lampNotice);
		// Passing null as the setter makes PopRoot read-only from Lua; an assignment to it has no
		// callback to run.
		L.RegVar("PopRoot", get_PopRoot, null);
		L.RegVar("redPoint", get_redPoint, set_redPoint);
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback: it accepts only an empty argument list, pushes the new object and
	/// reports one return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateElteZo_Item_PopManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the number of arguments, so New(x) with any argument takes the
			// error branch instead of being ignored.
			if (count == 0)
			{
				ElteZo.Item.PopManager obj = new ElteZo.Item.PopManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises the Lua error; its int result is returned only to satisfy the
				// callback signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.Item.PopManager.New");
			}
		}
		catch(Exception e)
		{
			// Converts any exception from the constructor into a Lua error so it does not unwind
			// through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a Transform from Lua to PopManager.Initialize; nothing is pushed, so it returns 0
	/// results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			// Requires exactly two stack values, the instance plus the Transform; a call made with
			// '.' instead of ':' leaves one short and fails here.
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.Initialize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Maps a priority number to a layout index by delegating to PopManager and pushes the int
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PriorityToLayoutIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			// Lua numbers arrive as doubles and the C# cast truncates toward zero, so a priority
			// of 2.9 is passed as 2 and -1.5 as -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.PriorityToLayoutIndex(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Hands a PopLayout to AddPopPanel and pushes back the PopLayout it returns, so Lua receives
	/// whatever object the manager reports, not necessarily the one it sent.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddPopPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			// CheckObject verifies the second value is a PopLayout and raises a Lua argument error
			// otherwise, before the manager is called.
			ElteZo.Item.PopLayout arg0 = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 2);
			ElteZo.Item.PopLayout o = obj.AddPopPanel(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the manager's top layout; ToLua.PushObject is given whatever GetTopPopLayout returns,
	/// including null when the manager returns none.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTopPopLayout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			ElteZo.Item.PopLayout o = obj.GetTopPopLayout();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPoplayoutCount(IntPtr L)
	{
		try
		{
			// Takes only the instance, so any extra Lua argument makes the count check fail.
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			int o = obj.GetPoplayoutCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up a layout by a System.Type supplied from Lua and pushes the result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPopLayoutByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			// CheckMonoType reads a C# Type object from the stack, so Lua must pass a registered
			// type value rather than a type name string.
			System.Type arg0 = ToLua.CheckMonoType(L, 2);
			ElteZo.Item.PopLayout o = obj.GetPopLayoutByType(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FindFirstPopLayoutByID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			// The ID must be a Lua string; CheckString rejects other values before
			// FindFirstPopLayoutByID runs.
			string arg0 = ToLua.CheckString(L, 2);
			ElteZo.Item.PopLayout o = obj.FindFirstPopLayoutByID(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks whether the manager holds a given PopLayout and pushes the answer as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasPopPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			ElteZo.Item.PopLayout arg0 = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 2);
			bool o = obj.HasPopPanel(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards removal of a PopLayout to the manager; it pushes nothing and returns 0 results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemovePopPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			ElteZo.Item.PopLayout arg0 = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 2);
			obj.RemovePopPanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the manager's getPopCount value as a Lua integer; it is a separate member from
	/// GetPoplayoutCount, and this wrapper does not relate the two.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getPopCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			int o = obj.getPopCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the manager's List&lt;PopLayout&gt; as a userdata object, so Lua works on the C# list
	/// through its wrapped members rather than receiving a Lua table copy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getPanelList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			System.Collections.Generic.List<ElteZo.Item.PopLayout> o = obj.getPanelList();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua forward a Unity EventSystems event to the manager's out-of-bounds touch handler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TouchOutOfBounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			// The argument must be a BaseEventData or a subtype; CheckObject rejects other
			// userdata.
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			obj.TouchOutOfBounds(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls HandPreDialogState on the instance with no further arguments and no return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HandPreDialogState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			obj.HandPreDialogState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls RemoveAllDialog on the instance; it takes only the instance and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAllDialog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 1);
			obj.RemoveAllDialog();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Field getter: the instance is read with ToObject, which does no type check, so a wrong or
	/// nil target surfaces as an exception caught below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PopToTopCallBack(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which uses
		// it to tell a nil target apart from other failures.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If o is null this throws NullReferenceException; if it is another type,
			// InvalidCastException, and both reach the handler.
			System.Action<ElteZo.Item.PopLayout> ret = ((ElteZo.Item.PopManager)o).PopToTopCallBack;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message names the field so a Lua error on a nil object says which member was
			// accessed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopToTopCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PopEmptyCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action ret = ((ElteZo.Item.PopManager)o).PopEmptyCallBack;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopEmptyCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__curStageShowState(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((ElteZo.Item.PopManager)o)._curStageShowState;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curStageShowState on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HideCurStageDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action ret = ((ElteZo.Item.PopManager)o).HideCurStageDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideCurStageDelegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ShowCurStageDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action ret = ((ElteZo.Item.PopManager)o).ShowCurStageDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowCurStageDelegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isOpenBlur(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((ElteZo.Item.PopManager)o).isOpenBlur;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOpenBlur on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blur(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.BlurBackground ret = ((ElteZo.Item.PopManager)o).blur;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blur on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__blurBG(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((ElteZo.Item.PopManager)o)._blurBG;
			// GameObject values are pushed with PushSealed, which the Unity object getters here
			// use in place of the general Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _blurBG on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__lampNotice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((ElteZo.Item.PopManager)o)._lampNotice;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lampNotice on a nil value");
		}
	}

	/// <summary>
	/// The only getter without a matching setter; PopRoot is exposed for reading and Register gives
	/// it no write callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PopRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((ElteZo.Item.PopManager)o).PopRoot;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_redPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((ElteZo.Item.PopManager)o).redPoint;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index redPoint on a nil value");
		}
	}

	/// <summary>
	/// Field setter: reads the target with ToObject and the new value from stack index 2, assigns
	/// it and returns 0 results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PopToTopCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			// CheckDelegate turns a Lua function at index 2 into an Action<PopLayout>, so the
			// manager can invoke Lua code when it fires this callback.
			System.Action<ElteZo.Item.PopLayout> arg0 = (System.Action<ElteZo.Item.PopLayout>)ToLua.CheckDelegate<System.Action<ElteZo.Item.PopLayout>>(L, 2);
			obj.PopToTopCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopToTopCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PopEmptyCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.PopEmptyCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopEmptyCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__curStageShowState(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			// luaL_checkboolean requires a Lua boolean at index 2; the type check is done by the
			// Lua library call rather than by a C# cast.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._curStageShowState = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curStageShowState on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HideCurStageDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.HideCurStageDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideCurStageDelegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ShowCurStageDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.ShowCurStageDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowCurStageDelegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isOpenBlur(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOpenBlur = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOpenBlur on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blur(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			// BlurBackground is type-checked with CheckObject before assignment, so a wrong
			// userdata raises an argument error instead of storing a bad reference.
			ElteZo.BlurBackground arg0 = (ElteZo.BlurBackground)ToLua.CheckObject<ElteZo.BlurBackground>(L, 2);
			obj.blur = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blur on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__blurBG(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			// These GameObject setters use the non-generic CheckObject with an explicit Type, and
			// the result is cast back to GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._blurBG = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _blurBG on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__lampNotice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._lampNotice = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _lampNotice on a nil value");
		}
	}

	/// <summary>
	/// Assigns the redPoint GameObject from Lua; errors, including a nil target, are reported with
	/// this field's name like the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_redPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopManager obj = (ElteZo.Item.PopManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.redPoint = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index redPoint on a nil value");
		}
	}
}
