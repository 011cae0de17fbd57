/*
 * Exposes ElteZo.ExternalPrefab to Lua through tolua. Register builds the class table, mapping
 * each Lua name to one of the static callbacks below, and Lua calls then arrive in those callbacks
 * with the native state pointer. Method callbacks check the argument count and types, forward the
 * call to the component or to its static helpers, and push nothing back. Property callbacks read
 * the object from stack index 1, and setters take the new value from index 2. Every callback
 * catches managed exceptions and turns them into Lua errors, so no exception crosses the native
 * boundary.
 */
using LuaInterface;
using System;
using UnityEngine;

/// <summary>
/// Lua binding for ElteZo.ExternalPrefab: each callback reads its arguments from the Lua stack and
/// returns how many values it pushed back.
/// </summary>
public class ElteZo_ExternalPrefabWrap
{
	/// <summary>
	/// BeginClass names MonoBehaviour as the base, so members not listed here are looked up through
	/// the MonoBehaviour binding. Every RegFunction and RegVar has to sit between BeginClass and
	/// EndClass to land in this class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.ExternalPrefab), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("CheckInstance", new LuaCSFunction(ElteZo_ExternalPrefabWrap.CheckInstance));
		L.RegFunction("LoadPrefab", new LuaCSFunction(ElteZo_ExternalPrefabWrap.LoadPrefab));
		L.RegFunction("SetLayerWithChildren", new LuaCSFunction(ElteZo_ExternalPrefabWrap.SetLayerWithChildren));
		L.RegFunction("DestroyPrefab", new LuaCSFunction(ElteZo_ExternalPrefabWrap.DestroyPrefab));
		L.RegFunction("ResetTransform", new LuaCSFunction(ElteZo_ExternalPrefabWrap.ResetTransform));
		L.RegFunction("FillRectTransform", new LuaCSFunction(ElteZo_ExternalPrefabWrap.FillRectTransform));
		// __eq makes the Lua == operator compare two wrapped objects with Unity's equality instead
		// of userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(ElteZo_ExternalPrefabWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("prefab", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_prefab), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_prefab));
		L.RegVar("instanceName", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_instanceName), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_instanceName));
		L.RegVar("attachMode", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_attachMode), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_attachMode));
		L.RegVar("param", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_param), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_param));
		L.RegVar("loadPriority", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_loadPriority), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_loadPriority));
		L.RegVar("hierarchyLevel", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_hierarchyLevel), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_hierarchyLevel));
		L.RegVar("AssetPathName", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_AssetPathName), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_AssetPathName));
		L.RegVar("applyLayer", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_applyLayer), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_applyLayer));
		L.RegVar("weakness", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_weakness), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_weakness));
		// instance is registered with a null setter, so it is read-only from Lua.
		L.RegVar("instance", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_instance), null);
		L.RegVar("AutoReleaseList", new LuaCSFunction(ElteZo_ExternalPrefabWrap.get_AutoReleaseList), new LuaCSFunction(ElteZo_ExternalPrefabWrap.set_AutoReleaseList));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckInstance(IntPtr L)
	{
		int result;
		try
		{
			// Index 1 is the ExternalPrefab itself, so Lua calls this with colon syntax, as in
			// obj:CheckInstance(). CheckObject raises a Lua argument error if that slot holds
			// something other than an ExternalPrefab.
			ToLua.CheckArgsCount(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)ToLua.CheckObject<ElteZo.ExternalPrefab>(L, 1);
			externalPrefab.CheckInstance();
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the managed exception into a Lua error, and its return value
			// becomes the callback result.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadPrefab(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as CheckInstance: exactly one argument, the component, and no values
			// returned.
			ToLua.CheckArgsCount(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)ToLua.CheckObject<ElteZo.ExternalPrefab>(L, 1);
			externalPrefab.LoadPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayerWithChildren(IntPtr L)
	{
		int result;
		try
		{
			// This is a static helper, so Lua calls it with a dot rather than a colon. It takes
			// two arguments, a GameObject and a layer number, and no ExternalPrefab is on the
			// stack.
			ToLua.CheckArgsCount(L, 2);
			GameObject go = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 8.7 becomes layer 8 instead of being rejected.
			int layer = (int)LuaDLL.luaL_checknumber(L, 2);
			ElteZo.ExternalPrefab.SetLayerWithChildren(go, layer);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyPrefab(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the component and forwards the call, with no result pushed to Lua.
			ToLua.CheckArgsCount(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)ToLua.CheckObject<ElteZo.ExternalPrefab>(L, 1);
			externalPrefab.DestroyPrefab();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ResetTransform and FillRectTransform are static as well; their argument is the
			// Transform or RectTransform, not the component.
			Transform t = (Transform)ToLua.CheckObject<Transform>(L, 1);
			ElteZo.ExternalPrefab.ResetTransform(t);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FillRectTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A plain Transform fails this check, because only a RectTransform is accepted.
			RectTransform rt = (RectTransform)ToLua.CheckObject(L, 1, typeof(RectTransform));
			ElteZo.ExternalPrefab.FillRectTransform(rt);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type. A non-Unity argument makes the cast throw, and the
			// catch reports it as a Lua error; nil arrives as null.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so two destroyed objects compare equal even when
			// they were different objects.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefab(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Getters skip the argument-count check and read the receiver unchecked. With a nil
			// receiver, obj is null, so the cast and field access throw. The catch then passes the
			// null obj together with a message that names the field.
			obj = ToLua.ToObject(L, 1);
			GameObject prefab = ((ElteZo.ExternalPrefab)obj).prefab;
			ToLua.PushSealed(L, prefab);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefab on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instanceName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string instanceName = ((ElteZo.ExternalPrefab)obj).instanceName;
			LuaDLL.lua_pushstring(L, instanceName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index instanceName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_attachMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab.AttachMode attachMode = ((ElteZo.ExternalPrefab)obj).attachMode;
			// The enum is handed to ToLua.Push, which matches the values the AttachMode binding
			// exposes through get_Reset, get_Local and get_World.
			ToLua.Push(L, attachMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index attachMode on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string param = ((ElteZo.ExternalPrefab)obj).param;
			LuaDLL.lua_pushstring(L, param);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index param on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadPriority(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int loadPriority = ((ElteZo.ExternalPrefab)obj).loadPriority;
			LuaDLL.lua_pushinteger(L, loadPriority);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index loadPriority on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hierarchyLevel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int hierarchyLevel = ((ElteZo.ExternalPrefab)obj).hierarchyLevel;
			LuaDLL.lua_pushinteger(L, hierarchyLevel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hierarchyLevel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AssetPathName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string assetPathName = ((ElteZo.ExternalPrefab)obj).AssetPathName;
			LuaDLL.lua_pushstring(L, assetPathName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AssetPathName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_applyLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool applyLayer = ((ElteZo.ExternalPrefab)obj).applyLayer;
			LuaDLL.lua_pushboolean(L, applyLayer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index applyLayer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_weakness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool weakness = ((ElteZo.ExternalPrefab)obj).weakness;
			LuaDLL.lua_pushboolean(L, weakness);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weakness on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GameObject instance = ((ElteZo.ExternalPrefab)obj).instance;
			ToLua.PushSealed(L, instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index instance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AutoReleaseList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<ElteZo.IRefCounter> autoReleaseList = ((ElteZo.ExternalPrefab)obj).AutoReleaseList;
			ToLua.PushSealed(L, autoReleaseList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoReleaseList on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefab(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters take the receiver from index 1 without a check and the new value from index
			// 2 with a check. If the value check fails, the exception skips the assignment and the
			// field keeps its old value.
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			GameObject prefab = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			externalPrefab.prefab = prefab;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index prefab on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_instanceName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			string instanceName = ToLua.CheckString(L, 2);
			externalPrefab.instanceName = instanceName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index instanceName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_attachMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			// Values taken from the AttachMode table or from AttachMode.IntToEnum pass this check.
			ElteZo.ExternalPrefab.AttachMode attachMode = (ElteZo.ExternalPrefab.AttachMode)ToLua.CheckObject(L, 2, typeof(ElteZo.ExternalPrefab.AttachMode));
			externalPrefab.attachMode = attachMode;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index attachMode on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			string param = ToLua.CheckString(L, 2);
			externalPrefab.param = param;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index param on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadPriority(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			// As with layers, the number is truncated toward zero before it is stored: 2.5 stores
			// 2, and -2.5 stores -2.
			int loadPriority = (int)LuaDLL.luaL_checknumber(L, 2);
			externalPrefab.loadPriority = loadPriority;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index loadPriority on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hierarchyLevel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			// hierarchyLevel uses the same truncating double-to-int conversion as loadPriority.
			int hierarchyLevel = (int)LuaDLL.luaL_checknumber(L, 2);
			externalPrefab.hierarchyLevel = hierarchyLevel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hierarchyLevel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AssetPathName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			string assetPathName = ToLua.CheckString(L, 2);
			externalPrefab.AssetPathName = assetPathName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AssetPathName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_applyLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			bool applyLayer = LuaDLL.luaL_checkboolean(L, 2);
			externalPrefab.applyLayer = applyLayer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index applyLayer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_weakness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			bool weakness = LuaDLL.luaL_checkboolean(L, 2);
			externalPrefab.weakness = weakness;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index weakness on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AutoReleaseList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ExternalPrefab externalPrefab = (ElteZo.ExternalPrefab)obj;
			// The value has to be a wrapped List of IRefCounter. The field is replaced by that
			// list, not merged with the old one.
			System.Collections.Generic.List<ElteZo.IRefCounter> autoReleaseList = (System.Collections.Generic.List<ElteZo.IRefCounter>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ElteZo.IRefCounter>));
			externalPrefab.AutoReleaseList = autoReleaseList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoReleaseList on a nil value");
		}
		return result;
	}
}
