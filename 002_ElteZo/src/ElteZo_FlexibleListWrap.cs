/*
 * Exposes ElteZo.FlexibleList, a MonoBehaviour, to Lua through the ToLua binding library. Register
 * declares the class with MonoBehaviour as its base and maps each Lua-visible name to a static
 * callback. Each callback reads its inputs from the Lua stack, where slot 1 holds the list
 * instance (the colon-call receiver) and later slots hold the call's arguments. It forwards them
 * to the matching list member, pushes any result, and returns how many values it pushed.
 * Exceptions from argument checks or from the list are caught and converted into Lua errors.
 * Events are reached only through getter/setter pairs that add or remove handlers.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElteZo_FlexibleListWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registration, and every RegFunction and RegVar call
	/// between them attaches to this class. A new member must therefore be registered inside that
	/// pair to be visible from Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ElteZo.FlexibleList), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("AddOnItemShow", AddOnItemShow);
		L.RegFunction("RemoveOnItemShow", RemoveOnItemShow);
		L.RegFunction("AddOnItemHide", AddOnItemHide);
		L.RegFunction("RemoveOnItemHide", RemoveOnItemHide);
		L.RegFunction("SetProvider", SetProvider);
		L.RegFunction("SetProviderFunc", SetProviderFunc);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("RemoveItem", RemoveItem);
		L.RegFunction("SortItems", SortItems);
		L.RegFunction("ClearAll", ClearAll);
		L.RegFunction("ScrollTo", ScrollTo);
		L.RegFunction("GetListWidth", GetListWidth);
		L.RegFunction("Update", Update);
		L.RegFunction("ScrollToBottom", ScrollToBottom);
		L.RegFunction("UpdateVisiableItems", UpdateVisiableItems);
		L.RegFunction("GetItemsCount", GetItemsCount);
		L.RegFunction("SetSuffix", SetSuffix);
		L.RegFunction("SetOnEndDrag", SetOnEndDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		// Mapping __eq to op_Equality makes Lua's == on two wrapped objects use Unity's object
		// comparison instead of raw userdata identity. __tostring reuses ToLua's shared
		// conversion.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads and assignments such as
		// list.extents = 5 are routed through these static callbacks.
		L.RegVar("extents", get_extents, set_extents);
		L.RegVar("pool", get_pool, set_pool);
		L.RegVar("allocFunc", get_allocFunc, set_allocFunc);
		L.RegVar("releaseFunc", get_releaseFunc, set_releaseFunc);
		// scrollRect, poolManager and scrollSize are registered with a null setter, so Lua can
		// read them but has no assignment path for them.
		L.RegVar("scrollRect", get_scrollRect, null);
		L.RegVar("poolManager", get_poolManager, null);
		L.RegVar("scrollPosition", get_scrollPosition, set_scrollPosition);
		L.RegVar("scrollSize", get_scrollSize, null);
		// The three events are registered as variables rather than functions, so Lua's "+" and "-"
		// on them pass through the get_/set_ pairs further down.
		L.RegVar("onItemShow", get_onItemShow, set_onItemShow);
		L.RegVar("onItemHide", get_onItemHide, set_onItemHide);
		L.RegVar("onOverDrag", get_onOverDrag, set_onOverDrag);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method on
	/// ahead-of-time compiled platforms. Every callback in this class returns the number of values
	/// it left on the Lua stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddOnItemShow(IntPtr L)
	{
		try
		{
			// Two arguments are required: the list in slot 1 and the handler in slot 2. Any other
			// count becomes an error, which the catch below reports back to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into an Action<int, object>, so the
			// list can invoke it like any C# handler.
			System.Action<int, object> arg0 = (System.Action<int, object>)LuaInterface.ToLua.CheckDelegate<System.Action<int, object>>(L, 2);
			object o = obj.AddOnItemShow(arg0);
			// Whatever AddOnItemShow returns is pushed as the single result, matching the return
			// of 1 below.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Turns the caught C# exception into a Lua error, so the failure surfaces in the
			// calling script instead of crossing into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveOnItemShow(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			System.Action<int, object> arg0 = (System.Action<int, object>)LuaInterface.ToLua.CheckDelegate<System.Action<int, object>>(L, 2);
			// Nothing is pushed for the removal, so the callback returns 0 and Lua receives no
			// value.
			obj.RemoveOnItemShow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddOnItemHide(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			System.Action<int, object> arg0 = (System.Action<int, object>)LuaInterface.ToLua.CheckDelegate<System.Action<int, object>>(L, 2);
			// Mirrors AddOnItemShow: the call's result becomes the one value returned to Lua.
			object o = obj.AddOnItemHide(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveOnItemHide(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			System.Action<int, object> arg0 = (System.Action<int, object>)LuaInterface.ToLua.CheckDelegate<System.Action<int, object>>(L, 2);
			obj.RemoveOnItemHide(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetProvider(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// Slot 2 must hold an object that implements FlexibleList.IContentProvider. A plain
			// Lua table or function fails this check.
			ElteZo.FlexibleList.IContentProvider arg0 = (ElteZo.FlexibleList.IContentProvider)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList.IContentProvider>(L, 2);
			obj.SetProvider(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetProviderFunc(IntPtr L)
	{
		try
		{
			// lua_gettop counts every stack slot, including the list itself. So 4 means the list
			// plus three delegates, and 5 means one more optional Func<object, float>.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
				System.Func<object, UnityEngine.Component> arg0 = (System.Func<object, UnityEngine.Component>)LuaInterface.ToLua.CheckDelegate<System.Func<object, UnityEngine.Component>>(L, 2);
				System.Func<object, float> arg1 = (System.Func<object, float>)LuaInterface.ToLua.CheckDelegate<System.Func<object, float>>(L, 3);
				System.Action<UnityEngine.Component, object> arg2 = (System.Action<UnityEngine.Component, object>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Component, object>>(L, 4);
				// With only three delegates supplied, the fourth SetProviderFunc parameter is
				// passed as null.
				obj.SetProviderFunc(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
				System.Func<object, UnityEngine.Component> arg0 = (System.Func<object, UnityEngine.Component>)LuaInterface.ToLua.CheckDelegate<System.Func<object, UnityEngine.Component>>(L, 2);
				System.Func<object, float> arg1 = (System.Func<object, float>)LuaInterface.ToLua.CheckDelegate<System.Func<object, float>>(L, 3);
				System.Action<UnityEngine.Component, object> arg2 = (System.Action<UnityEngine.Component, object>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Component, object>>(L, 4);
				// The fifth slot is read as a second Func<object, float>, distinct from the one in
				// slot 3.
				System.Func<object, float> arg3 = (System.Func<object, float>)LuaInterface.ToLua.CheckDelegate<System.Func<object, float>>(L, 5);
				obj.SetProviderFunc(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, for example 3 or 6 slots, is rejected with a Lua error naming
				// the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.FlexibleList.SetProviderFunc");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// ToVarObject accepts any Lua value (number, string, table or userdata) without a type
			// check. An item can therefore be an arbitrary Lua value, stored as a C# object.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.AddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveItem(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// The boolean from RemoveItem is pushed as a Lua boolean and is the one value
			// returned.
			bool o = obj.RemoveItem(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SortItems(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// The comparer converted from Lua receives two items and returns an int, in the same
			// convention as Comparison<T>.
			System.Func<object, object, int> arg0 = (System.Func<object, object, int>)LuaInterface.ToLua.CheckDelegate<System.Func<object, object, int>>(L, 2);
			obj.SortItems(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			obj.ClearAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ScrollTo(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// The target is read with ToVarObject, the same way AddItem reads items, so Lua can
			// pass the same value it added.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.ScrollTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetListWidth(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			float o = obj.GetListWidth();
			// The float width is widened to a Lua number, which is a double, before being pushed.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// Update is callable from Lua like any other method. It takes only the receiver and
			// returns nothing.
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ScrollToBottom(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			obj.ScrollToBottom();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateVisiableItems(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			obj.UpdateVisiableItems();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemsCount(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			int o = obj.GetItemsCount();
			// lua_pushinteger is used so Lua receives an integer count rather than a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSuffix(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// This step uses the non-generic CheckObject with an explicit type to require a
			// RectTransform in slot 2.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.SetSuffix(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnEndDrag(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// Slot 2 must be a function convertible to a parameterless Action.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.SetOnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject<ElteZo.FlexibleList>(L, 1);
			// Lets Lua forward a PointerEventData it already holds to the list's OnEndDrag. Slot 2
			// must contain that type.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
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
			// ToObject is used instead of CheckObject so either operand may be nil; a value that
			// is not a UnityEngine.Object makes the cast throw, which is caught. Comparing as
			// UnityEngine.Object uses Unity's overloaded ==, which also treats a destroyed object
			// as equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extents(IntPtr L)
	{
		// o is declared outside the try block so the catch can hand the raw slot value to
		// toluaL_exception.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 was nil, the cast yields null and the next line's field access throws. The
			// catch then reports that throw.
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			float ret = obj.extents;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Besides the exception, the catch passes the raw receiver and a message, so a nil
			// receiver can be reported as an attempt to index extents on nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extents on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pool(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// pool and the read-only poolManager both have type GameObjectPoolManager, but they
			// are separate members on the list.
			ElteZo.GameObjectPoolManager ret = obj.pool;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_allocFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// The delegate currently held in allocFunc is pushed to Lua as is, so Lua may receive
			// a callable or nil.
			System.Func<object, UnityEngine.Component, UnityEngine.Component> ret = obj.allocFunc;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index allocFunc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_releaseFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			System.Action<object, UnityEngine.Component> ret = obj.releaseFunc;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index releaseFunc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			UnityEngine.UI.ScrollRect ret = obj.scrollRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_poolManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			ElteZo.GameObjectPoolManager ret = obj.poolManager;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index poolManager on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// scrollPosition is the same float member that set_scrollPosition assigns, and it is
			// widened to a Lua number here.
			float ret = obj.scrollPosition;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// scrollSize has only this getter, so Lua can observe the value but never assign it.
			float ret = obj.scrollSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onItemShow(IntPtr L)
	{
		// The getter returns a fresh EventObject that carries only the delegate type, not the
		// list's current handlers, so Lua cannot read or invoke the event. ToLua's "+" or "-" with
		// a function on this object produces the EventObject that set_onItemShow expects.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<int, object>)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onItemHide(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<int, object>)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onOverDrag(IntPtr L)
	{
		// onOverDrag handlers take one float, unlike the (int, object) handlers of the two item
		// events.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<float>)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extents(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// luaL_checknumber raises a Lua error for a non-number in slot 2. The double it
			// returns is narrowed to float, so very precise values are rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.extents = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extents on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pool(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// Unlike the receiver, the new pool value is type-checked, so a wrong type fails
			// before the assignment.
			ElteZo.GameObjectPoolManager arg0 = (ElteZo.GameObjectPoolManager)LuaInterface.ToLua.CheckObject<ElteZo.GameObjectPoolManager>(L, 2);
			obj.pool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_allocFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// The Lua function is wrapped as a Func taking an item and a Component and returning a
			// Component, then stored in allocFunc.
			System.Func<object, UnityEngine.Component, UnityEngine.Component> arg0 = (System.Func<object, UnityEngine.Component, UnityEngine.Component>)LuaInterface.ToLua.CheckDelegate<System.Func<object, UnityEngine.Component, UnityEngine.Component>>(L, 2);
			obj.allocFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index allocFunc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_releaseFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			// The Lua function is wrapped as an Action taking an item and a Component, then stored
			// in releaseFunc.
			System.Action<object, UnityEngine.Component> arg0 = (System.Action<object, UnityEngine.Component>)LuaInterface.ToLua.CheckDelegate<System.Action<object, UnityEngine.Component>>(L, 2);
			obj.releaseFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index releaseFunc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scrollPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onItemShow(System.IntPtr L)
	{
		try
		{
			// Unlike the property getters, the event setters type-check the receiver up front, so
			// a nil or wrong receiver fails here.
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ElteZo.FlexibleList));
			LuaInterface.EventObject arg0 = null;

			// Only userdata, meaning an EventObject from event arithmetic, is accepted. Assigning
			// a plain Lua function directly is rejected with an explanatory error.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'ElteZo.FlexibleList.onItemShow' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.FlexibleList'");
			}

			// An Add operation subscribes the wrapped function. A Sub operation unsubscribes the
			// function carried in arg0.func.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<int, object> ev = (System.Action<int, object>)arg0.func;
				obj.onItemShow += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<int, object> ev = (System.Action<int, object>)arg0.func;
				obj.onItemShow -= ev;
			}

			// If op is neither Add nor Sub, neither branch runs and the setter returns 0 without
			// changing any handlers.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onItemHide(System.IntPtr L)
	{
		try
		{
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ElteZo.FlexibleList));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'ElteZo.FlexibleList.onItemHide' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.FlexibleList'");
			}

			// Follows the same Add/Sub dispatch as set_onItemShow, applied to onItemHide.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<int, object> ev = (System.Action<int, object>)arg0.func;
				obj.onItemHide += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<int, object> ev = (System.Action<int, object>)arg0.func;
				obj.onItemHide -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onOverDrag(System.IntPtr L)
	{
		try
		{
			ElteZo.FlexibleList obj = (ElteZo.FlexibleList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ElteZo.FlexibleList));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'ElteZo.FlexibleList.onOverDrag' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.FlexibleList'");
			}

			// Follows the same Add/Sub dispatch, but the carried function is cast to Action<float>
			// to match onOverDrag's signature.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				System.Action<float> ev = (System.Action<float>)arg0.func;
				obj.onOverDrag += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				System.Action<float> ev = (System.Action<float>)arg0.func;
				obj.onOverDrag -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
