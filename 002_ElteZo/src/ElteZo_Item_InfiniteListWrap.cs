/// <summary>
/// Exposes ElteZo.Item.InfiniteList to a ToLua Lua state. Register declares the class with
/// YMUIBehaviour as its Lua base. It then binds each method name to a static callback and each
/// field or property name to a getter and, where writable, a setter. Every callback reads the
/// target instance from Lua stack slot 1 and any argument from slot 2, calls straight through to
/// the C# member, pushes at most one result and returns how many values it pushed. Exceptions are
/// caught and passed to toluaL_exception so they surface as Lua errors rather than crossing the
/// native boundary. Register must run before Lua code indexes InfiniteList; the callbacks share no
/// state beyond the Lua stack they are given.
/// </summary>
public class ElteZo_Item_InfiniteListWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registration, so every RegFunction and RegVar call has
	/// to stay between them to land on InfiniteList's metatable. Naming YMUIBehaviour as the base
	/// lets Lua lookups that miss here continue into that class's own registration.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.InfiniteList), typeof(ElteZo.YMUIBehaviour));
		L.RegFunction("Data", new LuaInterface.LuaCSFunction(Data));
		L.RegFunction("UpdateData", new LuaInterface.LuaCSFunction(UpdateData));
		L.RegFunction("DelListItem", new LuaInterface.LuaCSFunction(DelListItem));
		L.RegFunction("RefreshItemUI", new LuaInterface.LuaCSFunction(RefreshItemUI));
		L.RegFunction("ResetContentSize", new LuaInterface.LuaCSFunction(ResetContentSize));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("GetListItemGroup", new LuaInterface.LuaCSFunction(GetListItemGroup));
		L.RegFunction("SetDataByLua", new LuaInterface.LuaCSFunction(SetDataByLua));
		L.RegFunction("UpdateDataByLua", new LuaInterface.LuaCSFunction(UpdateDataByLua));
		L.RegFunction("getInstantiateItems", new LuaInterface.LuaCSFunction(getInstantiateItems));
		// Binding __eq to op_Equality makes Lua's == compare the wrapped Unity objects rather than
		// the userdata identities; __tostring reuses ToLua's shared formatter.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar here pairs a getter with a setter, so these members can be both read and
		// assigned from Lua.
		L.RegVar("m_Cell", new LuaInterface.LuaCSFunction(get_m_Cell), new LuaInterface.LuaCSFunction(set_m_Cell));
		L.RegVar("m_Page", new LuaInterface.LuaCSFunction(get_m_Page), new LuaInterface.LuaCSFunction(set_m_Page));
		L.RegVar("m_BufferNo", new LuaInterface.LuaCSFunction(get_m_BufferNo), new LuaInterface.LuaCSFunction(set_m_BufferNo));
		L.RegVar("m_ItemSpacing", new LuaInterface.LuaCSFunction(get_m_ItemSpacing), new LuaInterface.LuaCSFunction(set_m_ItemSpacing));
		L.RegVar("itemType", new LuaInterface.LuaCSFunction(get_itemType), new LuaInterface.LuaCSFunction(set_itemType));
		L.RegVar("paddingTop", new LuaInterface.LuaCSFunction(get_paddingTop), new LuaInterface.LuaCSFunction(set_paddingTop));
		L.RegVar("UpdateItemCB", new LuaInterface.LuaCSFunction(get_UpdateItemCB), new LuaInterface.LuaCSFunction(set_UpdateItemCB));
		L.RegVar("MoveToEndCB", new LuaInterface.LuaCSFunction(get_MoveToEndCB), new LuaInterface.LuaCSFunction(set_MoveToEndCB));
		L.RegVar("MoveOverFlowCB", new LuaInterface.LuaCSFunction(get_MoveOverFlowCB), new LuaInterface.LuaCSFunction(set_MoveOverFlowCB));
		L.RegVar("UpdateCB", new LuaInterface.LuaCSFunction(get_UpdateCB), new LuaInterface.LuaCSFunction(set_UpdateCB));
		L.RegVar("ContentGo", new LuaInterface.LuaCSFunction(get_ContentGo), new LuaInterface.LuaCSFunction(set_ContentGo));
		// From here on the setter slot is null, so Lua can read these members through this binding
		// but has no assignment path for them.
		L.RegVar("InstantiateItems", new LuaInterface.LuaCSFunction(get_InstantiateItems), null);
		L.RegVar("Datas", new LuaInterface.LuaCSFunction(get_Datas), null);
		L.RegVar("CellRect", new LuaInterface.LuaCSFunction(get_CellRect), null);
		L.RegVar("CellScale", new LuaInterface.LuaCSFunction(get_CellScale), null);
		L.RegVar("DirectionPos", new LuaInterface.LuaCSFunction(get_DirectionPos), null);
		L.RegVar("InstantiateSize", new LuaInterface.LuaCSFunction(get_InstantiateSize), null);
		L.RegVar("PageCount", new LuaInterface.LuaCSFunction(get_PageCount), null);
		L.RegVar("PageScale", new LuaInterface.LuaCSFunction(get_PageScale), null);
		L.RegVar("InstantiateCount", new LuaInterface.LuaCSFunction(get_InstantiateCount), null);
		L.RegVar("MaxPrevPos", new LuaInterface.LuaCSFunction(get_MaxPrevPos), null);
		L.RegVar("scale", new LuaInterface.LuaCSFunction(get_scale), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled builds need before Lua can invoke it as a C function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Data(System.IntPtr L)
	{
		// Called from Lua as list:Data(value). The colon call supplies self, so CheckArgsCount
		// expects exactly 2 values. Any other count raises a Lua error before the list is touched.
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// ToVarObject accepts any Lua value and converts it to an object, so the argument's
			// type is not checked here. InfiniteList.Data receives whatever Lua passed.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.Data(arg0);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// The value returned by toluaL_exception is what Lua sees as the result count once the
			// exception has been turned into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateData(System.IntPtr L)
	{
		try
		{
			// Same shape as Data: self plus one untyped value, forwarded to
			// InfiniteList.UpdateData with nothing pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.UpdateData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DelListItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// CheckObject with an explicit type rejects anything in slot 2 that is not a
			// RectTransform with a Lua argument error, so DelListItem only ever receives that
			// type.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.DelListItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemUI(System.IntPtr L)
	{
		try
		{
			// Only self is expected, so a call with extra arguments fails the count check even
			// though the method takes none.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			obj.RefreshItemUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetContentSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// luaL_checknumber yields a double and the cast to int truncates toward zero: 3.9
			// becomes 3 and -2.5 becomes -2. A non-number in slot 2 raises a Lua error instead.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ResetContentSize(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Clear takes only self; whatever it resets lives inside InfiniteList.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetListItemGroup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// The list returned by GetListItemGroup is pushed as a single value, and returning 1
			// tells Lua one result is on the stack.
			System.Collections.Generic.List<UnityEngine.RectTransform> o = obj.GetListItemGroup();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDataByLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// CheckLuaTable requires a Lua table in slot 2, unlike Data, whose ToVarObject accepts
			// any value. The table is passed to SetDataByLua as a LuaTable handle.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.SetDataByLua(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateDataByLua(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			// Same table check as SetDataByLua, forwarded to UpdateDataByLua.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.UpdateDataByLua(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getInstantiateItems(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)LuaInterface.ToLua.CheckObject<ElteZo.Item.InfiniteList>(L, 1);
			System.Collections.ArrayList o = obj.getInstantiateItems();
			// The ArrayList goes through PushObject, the general push path, rather than the
			// PushSealed path used for the List results elsewhere in this class.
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
			// ToObject does no type check, so nil arrives here as null. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used.
			// Under it, a destroyed object compares equal to null, so comparing a destroyed list
			// with nil from Lua yields true.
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
	static int get_m_Cell(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception together with
		// the fallback message. When the receiver read from slot 1 was nil, that message names the
		// member being indexed.
		object o = null;

		try
		{
			// ToObject performs no type check. A wrong receiver type fails at the cast below, and
			// a nil receiver fails when the field is read; both end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectTransform ret = ((ElteZo.Item.InfiniteList)o).m_Cell;
			// PushSealed is the push path for the sealed RectTransform type; returning 1 hands Lua
			// that one value.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Cell on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_Page(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((ElteZo.Item.InfiniteList)o).m_Page;
			// The Vector2 is pushed by value through ToLua's Push overload for that struct.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Page on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_BufferNo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((ElteZo.Item.InfiniteList)o).m_BufferNo;
			// m_BufferNo is an int, so it goes out as a Lua integer rather than a float number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BufferNo on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_ItemSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((ElteZo.Item.InfiniteList)o).m_ItemSpacing;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ItemSpacing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_itemType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The System.Type is pushed as a Lua value so it can be read back or reassigned
			// through set_itemType.
			System.Type ret = ((ElteZo.Item.InfiniteList)o).itemType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index itemType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_paddingTop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ElteZo.Item.InfiniteList)o).paddingTop;
			// paddingTop is a float, widened to a double for lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingTop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpdateItemCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The delegate currently stored on the list is pushed back to Lua; a null field
			// reaches Push as null.
			System.Action<int,System.Object,UnityEngine.GameObject> ret = ((ElteZo.Item.InfiniteList)o).UpdateItemCB;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateItemCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MoveToEndCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// MoveToEndCB, MoveOverFlowCB and UpdateCB are all parameterless Actions and share
			// this getter shape.
			System.Action ret = ((ElteZo.Item.InfiniteList)o).MoveToEndCB;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveToEndCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MoveOverFlowCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Action ret = ((ElteZo.Item.InfiniteList)o).MoveOverFlowCB;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveOverFlowCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpdateCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Action ret = ((ElteZo.Item.InfiniteList)o).UpdateCB;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContentGo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// ContentGo is a GameObject, which is sealed, so it uses PushSealed like m_Cell.
			UnityEngine.GameObject ret = ((ElteZo.Item.InfiniteList)o).ContentGo;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ContentGo on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstantiateItems(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// InstantiateItems has no setter, so Lua receives the list only through this getter.
			System.Collections.Generic.List<UnityEngine.RectTransform> ret = ((ElteZo.Item.InfiniteList)o).InstantiateItems;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstantiateItems on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Datas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.IList ret = ((ElteZo.Item.InfiniteList)o).Datas;
			// Datas is typed as the IList interface, so it goes through the general PushObject
			// path rather than PushSealed.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Datas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// CellRect is a read-only Vector2, pushed the same way as m_Page.
			UnityEngine.Vector2 ret = ((ElteZo.Item.InfiniteList)o).CellRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CellScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// CellScale, DirectionPos, MaxPrevPos and scale are read-only floats, each widened to
			// a Lua number.
			float ret = ((ElteZo.Item.InfiniteList)o).CellScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CellScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DirectionPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ElteZo.Item.InfiniteList)o).DirectionPos;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DirectionPos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstantiateSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((ElteZo.Item.InfiniteList)o).InstantiateSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstantiateSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PageCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// PageCount, PageScale and InstantiateCount are read-only ints, pushed as Lua
			// integers.
			int ret = ((ElteZo.Item.InfiniteList)o).PageCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PageCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PageScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((ElteZo.Item.InfiniteList)o).PageScale;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PageScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_InstantiateCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((ElteZo.Item.InfiniteList)o).InstantiateCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InstantiateCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxPrevPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ElteZo.Item.InfiniteList)o).MaxPrevPos;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxPrevPos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ElteZo.Item.InfiniteList)o).scale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Cell(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The setter reads the receiver without a type check. The cast on the next line is
			// what rejects a wrong receiver, and the catch turns that into a Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// The new value must be a RectTransform; CheckObject raises a Lua argument error
			// otherwise, so m_Cell never receives another type from Lua.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.m_Cell = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Cell on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Page(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// ToVector2 reads slot 2 as a Lua Vector2 and converts it to the Unity struct before
			// it is stored in m_Page.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.m_Page = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Page on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_BufferNo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// As with ResetContentSize, the double from Lua is truncated toward zero, so assigning
			// 4.7 stores 4 in m_BufferNo.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m_BufferNo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_BufferNo on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_ItemSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// m_ItemSpacing takes the same Vector2 conversion as m_Page.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.m_ItemSpacing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ItemSpacing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_itemType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// CheckMonoType requires slot 2 to hold a System.Type value and raises a Lua error
			// otherwise.
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			obj.itemType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index itemType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_paddingTop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// The Lua double is narrowed to float before it is stored, so precision beyond float
			// range is lost.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.paddingTop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingTop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UpdateItemCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// CheckDelegate turns the Lua value in slot 2 into an Action taking an int, an object
			// and a GameObject, so InfiniteList can call back into Lua with those three arguments.
			// Plain assignment replaces any delegate already stored rather than combining with it.
			System.Action<int,System.Object,UnityEngine.GameObject> arg0 = (System.Action<int,System.Object,UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<int,System.Object,UnityEngine.GameObject>>(L, 2);
			obj.UpdateItemCB = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateItemCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MoveToEndCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// Same delegate conversion for a parameterless Action. Assignment overwrites the
			// previous MoveToEndCB.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.MoveToEndCB = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveToEndCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MoveOverFlowCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// MoveOverFlowCB is converted and replaced the same way as MoveToEndCB.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.MoveOverFlowCB = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveOverFlowCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UpdateCB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// UpdateCB follows the same parameterless-Action pattern; the last assignment from Lua
			// wins.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.UpdateCB = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UpdateCB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContentGo(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Item.InfiniteList obj = (ElteZo.Item.InfiniteList)o;
			// ContentGo must be a GameObject; CheckObject rejects any other type with a Lua
			// argument error before the field changes.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.ContentGo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ContentGo on a nil value");
		}
	}
}
