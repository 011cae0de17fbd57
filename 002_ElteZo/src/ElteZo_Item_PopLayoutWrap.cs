/*
 * Exposes ElteZo.Item.PopLayout to Lua through tolua. Register builds a class table that maps Lua
 * names to the static callbacks below. Each callback gets the Lua state pointer, reads its inputs
 * from the stack by position and converts them with ToLua or LuaDLL checks. It then calls the
 * PopLayout member and returns how many values it pushed: one for New and getters, zero for
 * methods and setters. Each callback wraps its body in a try block and passes any exception to
 * toluaL_exception. Until Register has run on a LuaState, none of these names resolve from
 * scripts.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds ElteZo.Item.PopLayout to Lua. Each static method reads its arguments from the Lua stack
/// by position, with the receiver at index 1 for instance members. It forwards the call to the
/// popup and pushes any result back.
/// </summary>
public class ElteZo_Item_PopLayoutWrap
{
	/// <summary>
	/// Registers nine instance methods, the New constructor, __tostring and the properties. All of
	/// them go between BeginClass and EndClass, which is how they attach to the PopLayout class
	/// table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// PopLayout is registered with VelleRex as its base type. Members not found here are then
		// looked up on the VelleRex bindings from Lua.
		L.BeginClass(typeof(ElteZo.Item.PopLayout), typeof(ElteZo.VelleRex), null);
		L.RegFunction("show", show);
		L.RegFunction("disposeOutTouch", disposeOutTouch);
		L.RegFunction("dispose", dispose);
		L.RegFunction("AddNotifyLoadedCB", AddNotifyLoadedCB);
		L.RegFunction("NotifyLoaded", NotifyLoaded);
		L.RegFunction("SetLayoutSiblingIndex", SetLayoutSiblingIndex);
		L.RegFunction("OnFakeHide", OnFakeHide);
		L.RegFunction("OnFakeShow", OnFakeShow);
		L.RegFunction("OnZOrderChanged", OnZOrderChanged);
		// New maps to _CreateElteZo_Item_PopLayout, which picks a C# constructor from the number
		// of Lua arguments.
		L.RegFunction("New", _CreateElteZo_Item_PopLayout);
		// Lets tostring on a PopLayout value from Lua go through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("priority", get_priority, set_priority);
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("layout_GameObject", get_layout_GameObject, set_layout_GameObject);
		L.RegVar("prefab_GameObject", get_prefab_GameObject, set_prefab_GameObject);
		L.RegVar("assetBundle", get_assetBundle, set_assetBundle);
		L.RegVar("resName", get_resName, set_resName);
		// ms_AlphaColor is static on PopLayout, so its getter and setter read no receiver from the
		// stack.
		L.RegVar("ms_AlphaColor", get_ms_AlphaColor, set_ms_AlphaColor);
		L.RegVar("AutoReleaseList", get_AutoReleaseList, set_AutoReleaseList);
		// A null setter makes the property read-only from Lua. The same holds for IsInited, Holder
		// and isFakeHide.
		L.RegVar("IsDisposed", get_IsDisposed, null);
		L.RegVar("IsInited", get_IsInited, null);
		L.RegVar("Depth", get_Depth, set_Depth);
		L.RegVar("HideWhenNewDialog", get_HideWhenNewDialog, set_HideWhenNewDialog);
		L.RegVar("IsSystemDialog", get_IsSystemDialog, set_IsSystemDialog);
		L.RegVar("DisposeCallback", get_DisposeCallback, set_DisposeCallback);
		L.RegVar("isBlurBackGround", get_isBlurBackGround, set_isBlurBackGround);
		L.RegVar("isAlphaMask", get_isAlphaMask, set_isAlphaMask);
		L.RegVar("AlphaMask", get_AlphaMask, set_AlphaMask);
		L.RegVar("OnHideCB", get_OnHideCB, set_OnHideCB);
		L.RegVar("OnShowCB", get_OnShowCB, set_OnShowCB);
		L.RegVar("Holder", get_Holder, null);
		L.RegVar("id", get_id, set_id);
		L.RegVar("hideOtherPop", get_hideOtherPop, set_hideOtherPop);
		L.RegVar("isFakeHide", get_isFakeHide, null);
		L.EndClass();
	}

	/// <summary>
	/// Chooses a constructor purely by argument count. 0, 1 or 2 select the parameterless and
	/// boolean overloads. 4 or 5 select the overloads taking three strings followed by one or two
	/// booleans. A count of 3 or more than 5 reaches luaL_throw. For example, New("a", "b", "c",
	/// true) has count 4 and calls PopLayout("a", "b", "c", true).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateElteZo_Item_PopLayout(IntPtr L)
	{
		try
		{
			// Nothing has been pushed yet, so lua_gettop equals the number of arguments passed to
			// New.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ElteZo.Item.PopLayout obj = new ElteZo.Item.PopLayout();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// Types are checked only after the count picks a branch. New(1) therefore enters
				// this branch and fails the boolean check instead of trying another overload.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				ElteZo.Item.PopLayout obj = new ElteZo.Item.PopLayout(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				ElteZo.Item.PopLayout obj = new ElteZo.Item.PopLayout(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				// Strings are read from positions 1 to 3 and the flag from 4. This order must
				// match the PopLayout(string, string, string, bool) signature.
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				ElteZo.Item.PopLayout obj = new ElteZo.Item.PopLayout(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.Item.PopLayout obj = new ElteZo.Item.PopLayout(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached for any count not handled above. luaL_throw raises a Lua error with this
			// message, and the callback returns its result.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.Item.PopLayout.New");
		}
		catch (Exception e)
		{
			// Exceptions from the argument checks and from the PopLayout constructor itself both
			// end here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads by count. One value is the receiver alone and calls show(). Two values are the
	/// receiver plus a PopManager at index 2 and call show(manager). Any other count ends in
	/// luaL_throw, including a dot-syntax call that leaves out the receiver and so has count 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int show(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The receiver at index 1 is checked against PopLayout, so a call on the wrong
				// kind of object stops here before show runs.
				ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
				obj.show();
				return 0;
			}
			else if (count == 2)
			{
				ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
				// The second argument is checked as a PopManager. A value of another type does not
				// fall back to the one-argument overload.
				ElteZo.Item.PopManager arg0 = (ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(L, 2);
				obj.show(arg0);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.Item.PopLayout.show");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckArgsCount requires exactly one value, the receiver. An extra argument is rejected
	/// before disposeOutTouch runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int disposeOutTouch(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			obj.disposeOutTouch();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as disposeOutTouch: exactly the receiver, then a direct forward to dispose with
	/// nothing pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			obj.dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two values, the receiver and a callback. The receiver must be passed, as with
	/// the colon syntax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNotifyLoadedCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			// CheckDelegate<Action> converts the Lua value at index 2 into the Action delegate
			// that AddNotifyLoadedCB receives.
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			obj.AddNotifyLoadedCB(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards NotifyLoaded with only the receiver. Any extra Lua value makes CheckArgsCount fail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyLoaded(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			obj.NotifyLoaded();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutSiblingIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 2.9
			// becomes 2 and -1.5 becomes -1. In this unchecked cast, a value outside the int range
			// gives an unspecified result.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLayoutSiblingIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only. The paired OnFakeShow callback below has the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFakeHide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			obj.OnFakeHide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFakeShow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			obj.OnFakeShow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two values: the receiver and a boolean that is passed straight to
	/// OnZOrderChanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnZOrderChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)ToLua.CheckObject<ElteZo.Item.PopLayout>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnZOrderChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern shared by the instance properties below. ToObject reads index 1 without a
	/// type check. The cast to PopLayout then throws for a wrong type, and a nil receiver gives a
	/// null obj whose member access throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_priority(IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast so the catch still sees the raw receiver if the cast
			// or the member access fails.
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			int ret = obj.priority;
			// priority is an int and goes back as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o, which stays null when the receiver was nil, is passed to toluaL_exception
			// together with the nil-index message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Boolean properties such as mode are pushed with lua_pushboolean.
			bool ret = obj.mode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layout_GameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			UnityEngine.GameObject ret = obj.layout_GameObject;
			// The GameObject is pushed with PushSealed. prefab_GameObject and AutoReleaseList use
			// the same push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout_GameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefab_GameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			UnityEngine.GameObject ret = obj.prefab_GameObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefab_GameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetBundle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			string ret = obj.assetBundle;
			// The string is pushed with lua_pushstring. resName and id are returned the same way.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetBundle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			string ret = obj.resName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resName on a nil value");
		}
	}

	/// <summary>
	/// Static getter: it reads no receiver and tracks no o, so the catch uses the plain
	/// toluaL_exception overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ms_AlphaColor(IntPtr L)
	{
		try
		{
			ToLua.Push(L, ElteZo.Item.PopLayout.ms_AlphaColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoReleaseList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// The property is typed as List<ElteZo.IRefCounter>, and the same type is required
			// again by set_AutoReleaseList.
			System.Collections.Generic.List<ElteZo.IRefCounter> ret = obj.AutoReleaseList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoReleaseList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDisposed(IntPtr L)
	{
		object o = null;

		try
		{
			// Only a getter exists for IsDisposed, in line with the null setter given in Register.
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.IsDisposed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDisposed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInited(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.IsInited;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsInited on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Depth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Depth is a float pushed as a Lua number. set_Depth narrows the value back with a
			// float cast, so a number written from Lua keeps only float precision.
			float ret = obj.Depth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Depth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HideWhenNewDialog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.HideWhenNewDialog;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideWhenNewDialog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSystemDialog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.IsSystemDialog;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSystemDialog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DisposeCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// The delegate properties DisposeCallback, OnHideCB and OnShowCB are pushed with
			// ToLua.Push and written through CheckDelegate<Action>.
			Action ret = obj.DisposeCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DisposeCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBlurBackGround(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.isBlurBackGround;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isBlurBackGround on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAlphaMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.isAlphaMask;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isAlphaMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AlphaMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// AlphaMask is a float, like Depth, and follows the same narrowing on write.
			float ret = obj.AlphaMask;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AlphaMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHideCB(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			Action ret = obj.OnHideCB;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnHideCB on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnShowCB(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			Action ret = obj.OnShowCB;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnShowCB on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Holder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Holder is pushed with ToLua.Push rather than PushSealed. It has no setter, so Lua
			// can only read it.
			ElteZo.Item.PopLayoutHolder ret = obj.Holder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Holder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// id is returned with lua_pushstring, like assetBundle and resName.
			string ret = obj.id;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideOtherPop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool ret = obj.hideOtherPop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideOtherPop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFakeHide(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// isFakeHide has only this getter, so scripts can read it but cannot assign it.
			bool ret = obj.isFakeHide;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isFakeHide on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern shared by the instance properties below. The receiver is read from index 1
	/// and the new value from index 2. The value is checked before the property is assigned, so a
	/// failed check leaves the old value in place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_priority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Truncated like SetLayoutSiblingIndex's argument: 7.8 stores 7, and -0.5 stores 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.priority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// The catch reuses the getter's nil-index message, with o null when the receiver was
			// nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Boolean setters read index 2 with luaL_checkboolean before writing.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layout_GameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// CheckObject with typeof(GameObject) checks index 2 against GameObject. The cast
			// afterwards only narrows the returned object to that type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.layout_GameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout_GameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefab_GameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Same check as set_layout_GameObject, applied to the prefab field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.prefab_GameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefab_GameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetBundle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// assetBundle is replaced only after CheckString has accepted index 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetBundle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetBundle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.resName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resName on a nil value");
		}
	}

	/// <summary>
	/// Writes the static color from index 2 with ToColor rather than a Check variant, and never
	/// reads index 1. Because ms_AlphaColor is static, the new value is seen through every
	/// PopLayout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ms_AlphaColor(IntPtr L)
	{
		try
		{
			ElteZo.Item.PopLayout.ms_AlphaColor = ToLua.ToColor(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoReleaseList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// The argument must be a List<ElteZo.IRefCounter>. A list with a different element
			// type is rejected.
			System.Collections.Generic.List<ElteZo.IRefCounter> arg0 = (System.Collections.Generic.List<ElteZo.IRefCounter>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ElteZo.IRefCounter>));
			// The popup's list reference is replaced with the checked list from Lua.
			obj.AutoReleaseList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoReleaseList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Depth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// The Lua double is narrowed to float before assignment, so precision beyond float is
			// dropped.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Depth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Depth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HideWhenNewDialog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Boolean setter; same check-then-assign order as set_mode.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HideWhenNewDialog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideWhenNewDialog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSystemDialog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Boolean setter for IsSystemDialog, following the same order.
			obj.IsSystemDialog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSystemDialog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DisposeCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// CheckDelegate<Action> converts the Lua value at index 2 into an Action before the
			// property is assigned. OnHideCB and OnShowCB use the same conversion.
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			obj.DisposeCallback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DisposeCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isBlurBackGround(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// isBlurBackGround is assigned only after the boolean check on index 2.
			obj.isBlurBackGround = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isBlurBackGround on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAlphaMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// isAlphaMask is written the same way. The separate AlphaMask float is handled by
			// set_AlphaMask.
			obj.isAlphaMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isAlphaMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AlphaMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Narrowed to float, as in set_Depth.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AlphaMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AlphaMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHideCB(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// The hide callback is converted and stored in one step, with no further validation.
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			obj.OnHideCB = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnHideCB on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnShowCB(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Mirrors set_OnHideCB for the show callback.
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			obj.OnShowCB = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnShowCB on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// id is replaced with the checked string from index 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideOtherPop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ElteZo.Item.PopLayout obj = (ElteZo.Item.PopLayout)o;
			// Last setter. As with the other boolean setters, the check on index 2 runs before
			// hideOtherPop changes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.hideOtherPop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideOtherPop on a nil value");
		}
	}
}
