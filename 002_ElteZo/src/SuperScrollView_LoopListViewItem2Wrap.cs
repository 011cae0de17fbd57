/*
 * Exposes LoopListViewItem2 to Lua scripts through ToLua: Register builds a class table whose base
 * is MonoBehaviour, installs equality and tostring metamethods, and binds each property name to a
 * static getter and, unless read-only, a static setter. Each callback receives the raw Lua state
 * pointer. It reads the item from stack slot 1 and, in setters, the new value from slot 2. It then
 * returns how many values it pushed back to Lua. Every callback wraps its work in try/catch and
 * turns any managed exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;
using SuperScrollView;
using UnityEngine;

public class SuperScrollView_LoopListViewItem2Wrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table and must be paired with EndClass below; all RegFunction
		// and RegVar calls in between attach to LoopListViewItem2, and naming MonoBehaviour as
		// base links the table to that base class's binding.
		L.BeginClass(typeof(LoopListViewItem2), typeof(MonoBehaviour));
		// Lua's __eq metamethod is routed to op_Equality, so Lua comparisons between two items use
		// UnityEngine.Object equality instead of raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter; reading the field in Lua
		// calls the first, assigning to it calls the second.
		L.RegVar("UserObjectData", get_UserObjectData, set_UserObjectData);
		L.RegVar("UserIntData1", get_UserIntData1, set_UserIntData1);
		L.RegVar("UserIntData2", get_UserIntData2, set_UserIntData2);
		L.RegVar("UserStringData1", get_UserStringData1, set_UserStringData1);
		L.RegVar("UserStringData2", get_UserStringData2, set_UserStringData2);
		L.RegVar("DistanceWithViewPortSnapCenter", get_DistanceWithViewPortSnapCenter, set_DistanceWithViewPortSnapCenter);
		L.RegVar("StartPosOffset", get_StartPosOffset, set_StartPosOffset);
		L.RegVar("ItemCreatedCheckFrameCount", get_ItemCreatedCheckFrameCount, set_ItemCreatedCheckFrameCount);
		L.RegVar("Padding", get_Padding, set_Padding);
		// A null setter makes the field read-only from Lua; CachedRectTransform and the position
		// and size fields from TopY down are registered this way.
		L.RegVar("CachedRectTransform", get_CachedRectTransform, null);
		L.RegVar("ItemPrefabName", get_ItemPrefabName, set_ItemPrefabName);
		L.RegVar("ItemIndex", get_ItemIndex, set_ItemIndex);
		L.RegVar("ItemId", get_ItemId, set_ItemId);
		L.RegVar("IsInitHandlerCalled", get_IsInitHandlerCalled, set_IsInitHandlerCalled);
		L.RegVar("ParentListView", get_ParentListView, set_ParentListView);
		L.RegVar("TopY", get_TopY, null);
		L.RegVar("BottomY", get_BottomY, null);
		L.RegVar("LeftX", get_LeftX, null);
		L.RegVar("RightX", get_RightX, null);
		L.RegVar("ItemSize", get_ItemSize, null);
		L.RegVar("ItemSizeWithPadding", get_ItemSizeWithPadding, null);
		// Closes the class table opened by BeginClass; registration of later classes depends on
		// this call balancing that one.
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly two operands are on the stack.
			ToLua.CheckArgsCount(L, 2);
			// A nil operand becomes null and casts without error; a non-Unity object makes the
			// cast throw, which the catch reports as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal to
			// null, so comparing a destroyed item with nil yields true.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one result is reported to Lua.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UserObjectData(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read from slot 1, possibly
		// null, to toluaL_exception together with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 was nil, obj is null and this member access throws NullReferenceException,
			// which the catch converts into a Lua error.
			object o = ((LoopListViewItem2)obj).UserObjectData;
			// UserObjectData is typed object, so the general Push overload is used, choosing the
			// Lua representation from the value's runtime type.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserObjectData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UserIntData1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int userIntData = ((LoopListViewItem2)obj).UserIntData1;
			// The int is pushed with lua_pushinteger, so Lua receives a whole number.
			LuaDLL.lua_pushinteger(L, userIntData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserIntData1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UserIntData2(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int userIntData = ((LoopListViewItem2)obj).UserIntData2;
			LuaDLL.lua_pushinteger(L, userIntData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserIntData2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UserStringData1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string userStringData = ((LoopListViewItem2)obj).UserStringData1;
			// The string is converted and pushed as a Lua string.
			LuaDLL.lua_pushstring(L, userStringData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserStringData1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UserStringData2(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string userStringData = ((LoopListViewItem2)obj).UserStringData2;
			LuaDLL.lua_pushstring(L, userStringData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserStringData2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float distanceWithViewPortSnapCenter = ((LoopListViewItem2)obj).DistanceWithViewPortSnapCenter;
			// Lua numbers are doubles, so the float is widened before pushing; widening from float
			// to double is exact.
			LuaDLL.lua_pushnumber(L, (double)distanceWithViewPortSnapCenter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartPosOffset(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float startPosOffset = ((LoopListViewItem2)obj).StartPosOffset;
			LuaDLL.lua_pushnumber(L, (double)startPosOffset);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartPosOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemCreatedCheckFrameCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int itemCreatedCheckFrameCount = ((LoopListViewItem2)obj).ItemCreatedCheckFrameCount;
			// The same integer push path as the other int properties.
			LuaDLL.lua_pushinteger(L, itemCreatedCheckFrameCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemCreatedCheckFrameCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Padding(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float padding = ((LoopListViewItem2)obj).Padding;
			LuaDLL.lua_pushnumber(L, (double)padding);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Padding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CachedRectTransform(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RectTransform cachedRectTransform = ((LoopListViewItem2)obj).CachedRectTransform;
			// RectTransform is a sealed class, so the sealed-type push is used instead of the
			// general one.
			ToLua.PushSealed(L, cachedRectTransform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CachedRectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemPrefabName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string itemPrefabName = ((LoopListViewItem2)obj).ItemPrefabName;
			LuaDLL.lua_pushstring(L, itemPrefabName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemPrefabName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int itemIndex = ((LoopListViewItem2)obj).ItemIndex;
			LuaDLL.lua_pushinteger(L, itemIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemId(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int itemId = ((LoopListViewItem2)obj).ItemId;
			LuaDLL.lua_pushinteger(L, itemId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsInitHandlerCalled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isInitHandlerCalled = ((LoopListViewItem2)obj).IsInitHandlerCalled;
			// Pushed as a native Lua boolean, not as a number.
			LuaDLL.lua_pushboolean(L, isInitHandlerCalled);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsInitHandlerCalled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ParentListView(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListView2 parentListView = ((LoopListViewItem2)obj).ParentListView;
			// The parent list view goes back to Lua as an object reference, not a copy of its
			// data.
			ToLua.Push(L, parentListView);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ParentListView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TopY(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float topY = ((LoopListViewItem2)obj).TopY;
			// TopY, BottomY, LeftX, RightX, ItemSize and ItemSizeWithPadding all follow this
			// read-only pattern: read the float, widen it to double, push it, return 1.
			LuaDLL.lua_pushnumber(L, (double)topY);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index TopY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BottomY(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float bottomY = ((LoopListViewItem2)obj).BottomY;
			LuaDLL.lua_pushnumber(L, (double)bottomY);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BottomY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LeftX(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float leftX = ((LoopListViewItem2)obj).LeftX;
			LuaDLL.lua_pushnumber(L, (double)leftX);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index LeftX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RightX(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float rightX = ((LoopListViewItem2)obj).RightX;
			LuaDLL.lua_pushnumber(L, (double)rightX);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RightX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float itemSize = ((LoopListViewItem2)obj).ItemSize;
			LuaDLL.lua_pushnumber(L, (double)itemSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemSizeWithPadding(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float itemSizeWithPadding = ((LoopListViewItem2)obj).ItemSizeWithPadding;
			LuaDLL.lua_pushnumber(L, (double)itemSizeWithPadding);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemSizeWithPadding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UserObjectData(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 holds an object of another type, the cast throws and the catch raises a
			// Lua error with the same nil-index message.
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// ToVarObject accepts any Lua value kind, so UserObjectData can hold whatever the
			// script assigns.
			object userObjectData = ToLua.ToVarObject(L, 2);
			loopListViewItem.UserObjectData = userObjectData;
			// Setters push nothing, so zero results are reported.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserObjectData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UserIntData1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// luaL_checknumber raises a Lua error when slot 2 is not a number; the int cast
			// truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
			int userIntData = (int)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.UserIntData1 = userIntData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserIntData1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UserIntData2(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// Same check-then-truncate conversion as UserIntData1.
			int userIntData = (int)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.UserIntData2 = userIntData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserIntData2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UserStringData1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// The string argument is read from slot 2 through CheckString before being stored.
			string userStringData = ToLua.CheckString(L, 2);
			loopListViewItem.UserStringData1 = userStringData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserStringData1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UserStringData2(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			string userStringData = ToLua.CheckString(L, 2);
			loopListViewItem.UserStringData2 = userStringData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserStringData2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// The double from Lua is narrowed to float, so precision can drop; 0.1 is stored as
			// the nearest float value.
			float distanceWithViewPortSnapCenter = (float)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.DistanceWithViewPortSnapCenter = distanceWithViewPortSnapCenter;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StartPosOffset(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// Narrowed to float the same way as DistanceWithViewPortSnapCenter.
			float startPosOffset = (float)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.StartPosOffset = startPosOffset;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartPosOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemCreatedCheckFrameCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// Fractional frame counts are truncated toward zero, for example 2.9 becomes 2.
			int itemCreatedCheckFrameCount = (int)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.ItemCreatedCheckFrameCount = itemCreatedCheckFrameCount;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemCreatedCheckFrameCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Padding(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// Narrowed from double to float before assignment.
			float padding = (float)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.Padding = padding;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Padding on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemPrefabName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// The prefab name string is read from slot 2 through CheckString.
			string itemPrefabName = ToLua.CheckString(L, 2);
			loopListViewItem.ItemPrefabName = itemPrefabName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemPrefabName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// A fractional index from Lua is truncated, so 4.9 assigns 4.
			int itemIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.ItemIndex = itemIndex;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemId(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// Converted with the same truncating int cast as ItemIndex.
			int itemId = (int)LuaDLL.luaL_checknumber(L, 2);
			loopListViewItem.ItemId = itemId;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ItemId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsInitHandlerCalled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean.
			bool isInitHandlerCalled = LuaDLL.luaL_checkboolean(L, 2);
			loopListViewItem.IsInitHandlerCalled = isInitHandlerCalled;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsInitHandlerCalled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ParentListView(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LoopListViewItem2 loopListViewItem = (LoopListViewItem2)obj;
			// CheckObject validates slot 2 against LoopListView2 before the cast, so a value of
			// another type is rejected with a Lua error.
			LoopListView2 parentListView = (LoopListView2)ToLua.CheckObject<LoopListView2>(L, 2);
			loopListViewItem.ParentListView = parentListView;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ParentListView on a nil value");
		}
	}
}
