/*
 * Exposes the static methods, fields and one event of ElteZo.AssetBundleManager to Lua scripts
 * running on the tolua runtime. Register installs each wrapper under a Lua name on the class
 * table. When a script calls one, the wrapper reads its arguments off the Lua stack by position,
 * calls the matching static member, pushes any results and returns how many values it pushed.
 * Fields are exposed as getter/setter pairs through RegVar. A setter reads the new value from
 * stack slot 2 because slot 1 holds the table being assigned to. The NotifyMissingBundle event is
 * handled through EventObject values that carry an add or remove operation together with the
 * handler.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the static members of ElteZo.AssetBundleManager to Lua. Every entry point turns a managed
/// exception into a Lua error through toluaL_exception, so a failure inside the manager is raised
/// in the calling script and never unwinds across the native boundary.
/// </summary>
public class ElteZo_AssetBundleManagerWrap
{
	/// <summary>
	/// Each RegFunction and RegVar call below sits between BeginClass and EndClass so that it lands
	/// on the AssetBundleManager table rather than on another class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second type makes Lua look up members it cannot find here on the QuaveTor
		// binding, so that base binding has to be registered for lookups to fall through.
		L.BeginClass(typeof(ElteZo.AssetBundleManager), typeof(ElteZo.QuaveTor), null);
		L.RegFunction("GetLoadedAssetBundle", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.GetLoadedAssetBundle));
		L.RegFunction("Initialize", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.Initialize));
		L.RegFunction("LoadManifestExternal", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadManifestExternal));
		L.RegFunction("InitAssetDatabase", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.InitAssetDatabase));
		L.RegFunction("CheckAssetBundleExist", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.CheckAssetBundleExist));
		L.RegFunction("CheckFileExist", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.CheckFileExist));
		L.RegFunction("UnloadAssetBundle", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.UnloadAssetBundle));
		L.RegFunction("UnloadAssetBundleSelfOnly", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.UnloadAssetBundleSelfOnly));
		L.RegFunction("UnloadAssetbundleDependencies", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.UnloadAssetbundleDependencies));
		L.RegFunction("LoadAssetAsync", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadAssetAsync));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadLevelAsync));
		L.RegFunction("LoadLevelSync", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadLevelSync));
		L.RegFunction("LoadAllAssetAsync", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadAllAssetAsync));
		L.RegFunction("LoadAssetSync", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.LoadAssetSync));
		L.RegFunction("UnloadAllAssetBundle", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.UnloadAllAssetBundle));
		L.RegFunction("UnloadAssetBundleMananger", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.UnloadAssetBundleMananger));
		// The Lua name "print" is registered on this class table, so scripts reach it as
		// AssetBundleManager.print and Lua's global print is left alone.
		L.RegFunction("print", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.print));
		L.RegFunction("AddRef", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.AddRef));
		L.RegFunction("AutoUnloadAssetBundle", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.AutoUnloadAssetBundle));
		L.RegFunction("OnAssetBundleLoadSucc", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.OnAssetBundleLoadSucc));
		L.RegFunction("IsResidentAB", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.IsResidentAB));
		L.RegFunction("SetResidentAB", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.SetResidentAB));
		// The __eq metamethod routes Lua's == on two wrapped values to op_Equality, which compares
		// them as UnityEngine.Object.
		L.RegFunction("__eq", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and a setter; a script reading the field triggers the first and
		// assigning to it triggers the second.
		L.RegVar("delayAddRefList", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_delayAddRefList), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_delayAddRefList));
		L.RegVar("BaseDownloadingURL", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_BaseDownloadingURL), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_BaseDownloadingURL));
		// Passing null as the setter makes EXTERNAL_FOLDER readable but not assignable from Lua.
		L.RegVar("EXTERNAL_FOLDER", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_EXTERNAL_FOLDER), null);
		L.RegVar("Variants", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_Variants), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_Variants));
		L.RegVar("AssetBundleManifestObject", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_AssetBundleManifestObject), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_AssetBundleManifestObject));
		L.RegVar("AssetBundleManifestObjectExternal", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_AssetBundleManifestObjectExternal), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_AssetBundleManifestObjectExternal));
		// Although NotifyMissingBundle is registered like a field, it is an event: its getter
		// hands out an empty EventObject and its setter performs the subscribe or unsubscribe.
		L.RegVar("NotifyMissingBundle", new LuaCSFunction(ElteZo_AssetBundleManagerWrap.get_NotifyMissingBundle), new LuaCSFunction(ElteZo_AssetBundleManagerWrap.set_NotifyMissingBundle));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoadedAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			// Two values must be on the stack, but only slot 1, the bundle name, is read.
			ToLua.CheckArgsCount(L, 2);
			string text = ToLua.CheckString(L, 1);
			string text2 = null;
			// The out string filled by the manager is returned to Lua as a second value, so a
			// script receives both results from one call, as in local bundle, msg =
			// AssetBundleManager.GetLoadedAssetBundle(name, x).
			ElteZo.LoadedAssetBundle loadedAssetBundle = ElteZo.AssetBundleManager.GetLoadedAssetBundle(text, out text2);
			ToLua.PushObject(L, loadedAssetBundle);
			LuaDLL.lua_pushstring(L, text2);
			// Returning 2 tells Lua that both pushed values are results, in the order bundle and
			// then string.
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Initialize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string manifestAssetBundleName = ToLua.CheckString(L, 1);
			ElteZo.AssetBundleLoadManifestOperation o = ElteZo.AssetBundleManager.Initialize(manifestAssetBundleName);
			// The manifest load operation goes back to the script as a wrapped object that it can
			// hold and query later.
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadManifestExternal(IntPtr L)
	{
		int result;
		try
		{
			// The argument count picks the overload. With one argument forceInit defaults to true,
			// so LoadManifestExternal("a") behaves like LoadManifestExternal("a", true). With two
			// arguments the boolean is passed through. Any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				string assetBundleName = ToLua.CheckString(L, 1);
				ElteZo.AssetBundleLoadManifestOperation o = ElteZo.AssetBundleManager.LoadManifestExternal(assetBundleName, true);
				ToLua.PushObject(L, o);
				result = 1;
			}
			else if (num == 2)
			{
				string assetBundleName2 = ToLua.CheckString(L, 1);
				// If slot 2 is not a Lua boolean, luaL_checkboolean raises a Lua error; it does
				// not convert other values.
				bool forceInit = LuaDLL.luaL_checkboolean(L, 2);
				ElteZo.AssetBundleLoadManifestOperation o2 = ElteZo.AssetBundleManager.LoadManifestExternal(assetBundleName2, forceInit);
				ToLua.PushObject(L, o2);
				result = 1;
			}
			else
			{
				// luaL_throw raises the message as a Lua error; its return value is passed back
				// only to satisfy the callback's int signature.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.AssetBundleManager.LoadManifestExternal");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAssetDatabase(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string manifestAssetbundleName = ToLua.CheckString(L, 1);
			System.Collections.IEnumerator d = ElteZo.AssetBundleManager.InitAssetDatabase(manifestAssetbundleName);
			// The enumerator is pushed as a plain value for the caller to drive. This wrapper does
			// not advance it, so whatever work it holds has not run yet when the call returns.
			ToLua.Push(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckAssetBundleExist(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			bool b = ElteZo.AssetBundleManager.CheckAssetBundleExist(abName);
			// The bool returns to Lua as a real boolean, so a script can test it directly in an if
			// statement.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckFileExist(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string fileName = ToLua.CheckString(L, 1);
			bool b = ElteZo.AssetBundleManager.CheckFileExist(fileName);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			ElteZo.AssetBundleManager.UnloadAssetBundle(abName);
			// Returning 0 means the Lua call yields no values; the unload only takes effect as a
			// side effect in the manager.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetBundleSelfOnly(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			ElteZo.AssetBundleManager.UnloadAssetBundleSelfOnly(abName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetbundleDependencies(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			ElteZo.AssetBundleManager.UnloadAssetbundleDependencies(abName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abName = ToLua.CheckString(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			// Slot 3 must be a System.Type value, for example the type of UnityEngine.GameObject
			// obtained from Lua. CheckMonoType raises a Lua error for anything else, and the type
			// is forwarded to narrow what the manager loads.
			Type type = ToLua.CheckMonoType(L, 3);
			ElteZo.AssetBundleLoadAssetOperation o = ElteZo.AssetBundleManager.LoadAssetAsync(abName, assetName, type);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abName = ToLua.CheckString(L, 1);
			string levelName = ToLua.CheckString(L, 2);
			// The third argument must be a boolean. It is forwarded as isAdditive and not inferred
			// from the level name.
			bool isAdditive = LuaDLL.luaL_checkboolean(L, 3);
			ElteZo.AssetBundleLoadOperation o = ElteZo.AssetBundleManager.LoadLevelAsync(abName, levelName, isAdditive);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelSync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abName = ToLua.CheckString(L, 1);
			string levelName = ToLua.CheckString(L, 2);
			bool isAdditive = LuaDLL.luaL_checkboolean(L, 3);
			// This takes the same three arguments as LoadLevelAsync, but the result is an
			// IEnumerator pushed with ToLua.Push rather than an operation object.
			System.Collections.IEnumerator d = ElteZo.AssetBundleManager.LoadLevelSync(abName, levelName, isAdditive);
			ToLua.Push(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAllAssetAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abName = ToLua.CheckString(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			// The argument checks and order match LoadAssetAsync: bundle name, asset name, then a
			// System.Type in slot 3.
			ElteZo.AssetBundleLoadAssetOperation o = ElteZo.AssetBundleManager.LoadAllAssetAsync(abName, assetName, type);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetSync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abName = ToLua.CheckString(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			UnityEngine.Object obj = ElteZo.AssetBundleManager.LoadAssetSync(abName, assetName, type);
			// The loaded UnityEngine.Object is pushed directly, so the script gets the asset
			// itself in the same call rather than an operation to wait on.
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAllAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount(L, 0) rejects any argument a script passes, raising a Lua error
			// instead of ignoring it.
			ToLua.CheckArgsCount(L, 0);
			ElteZo.AssetBundleManager.UnloadAllAssetBundle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetBundleMananger(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ElteZo.AssetBundleManager.UnloadAssetBundleMananger();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int print(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ElteZo.AssetBundleManager.print();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddRef(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string abname = ToLua.CheckString(L, 1);
			// Slots 2 and 3 must each hold a wrapped System.WeakReference.
			// CheckObject<WeakReference> raises a Lua error for any other userdata type, and both
			// references keep their positional order when forwarded.
			WeakReference obj = (WeakReference)ToLua.CheckObject<WeakReference>(L, 2);
			WeakReference obj2 = (WeakReference)ToLua.CheckObject<WeakReference>(L, 3);
			ElteZo.AssetBundleManager.AddRef(abname, obj, obj2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AutoUnloadAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ElteZo.AssetBundleManager.AutoUnloadAssetBundle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAssetBundleLoadSucc(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			ElteZo.AssetBundleManager.OnAssetBundleLoadSucc(abName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsResidentAB(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string abName = ToLua.CheckString(L, 1);
			bool b = ElteZo.AssetBundleManager.IsResidentAB(abName);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetResidentAB(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The Lua value in slot 1 is converted to a string[] before the manager sees it, and
			// the whole array goes over in a single call.
			string[] abArray = ToLua.CheckStringArray(L, 1);
			ElteZo.AssetBundleManager.SetResidentAB(abArray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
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
			// ToObject does no type check, so a wrapped value that is not a UnityEngine.Object
			// makes the cast throw; the catch below turns that into a Lua error. Because both
			// sides are typed as UnityEngine.Object, == uses Unity's overloaded operator, so a
			// destroyed object compares equal to nil.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delayAddRefList(IntPtr L)
	{
		int result;
		try
		{
			// PushSealed pushes the manager's delayAddRefList typed as List<string>, which keeps
			// the list's element type on the Lua side.
			ToLua.PushSealed<System.Collections.Generic.List<string>>(L, ElteZo.AssetBundleManager.delayAddRefList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BaseDownloadingURL(IntPtr L)
	{
		int result;
		try
		{
			// Each read pushes the static field's current value, so a change made on the C# side
			// is visible to the next Lua read.
			LuaDLL.lua_pushstring(L, ElteZo.AssetBundleManager.BaseDownloadingURL);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EXTERNAL_FOLDER(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, ElteZo.AssetBundleManager.EXTERNAL_FOLDER);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Variants(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ElteZo.AssetBundleManager.Variants);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AssetBundleManifestObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ElteZo.AssetBundleManager.AssetBundleManifestObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AssetBundleManifestObjectExternal(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ElteZo.AssetBundleManager.AssetBundleManifestObjectExternal);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NotifyMissingBundle(IntPtr L)
	{
		// This getter has no try/catch because building and pushing the EventObject involves no
		// argument checks. Each read returns a new EventObject that holds no handlers, so reading
		// the event tells a script nothing about the current subscribers.
		ToLua.Push(L, new EventObject(typeof(Action<string>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delayAddRefList(IntPtr L)
	{
		int result;
		try
		{
			// Slot 1 is the class table being assigned to and slot 2 is the new value. CheckObject
			// with the List<string> type raises a Lua error when slot 2 has another type, and the
			// field is then left unchanged.
			ElteZo.AssetBundleManager.delayAddRefList = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BaseDownloadingURL(IntPtr L)
	{
		int result;
		try
		{
			ElteZo.AssetBundleManager.BaseDownloadingURL = ToLua.CheckString(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Variants(IntPtr L)
	{
		int result;
		try
		{
			// The whole Variants array is replaced by a new array built from the Lua value in slot
			// 2.
			ElteZo.AssetBundleManager.Variants = ToLua.CheckStringArray(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AssetBundleManifestObject(IntPtr L)
	{
		int result;
		try
		{
			// Only a wrapped UnityEngine.AssetBundleManifest is accepted. Any other value raises a
			// Lua error before the static field is written, so the field keeps its previous
			// manifest.
			ElteZo.AssetBundleManager.AssetBundleManifestObject = (UnityEngine.AssetBundleManifest)ToLua.CheckObject<UnityEngine.AssetBundleManifest>(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AssetBundleManifestObjectExternal(IntPtr L)
	{
		int result;
		try
		{
			ElteZo.AssetBundleManager.AssetBundleManifestObjectExternal = (UnityEngine.AssetBundleManifest)ToLua.CheckObject<UnityEngine.AssetBundleManifest>(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NotifyMissingBundle(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject;
			// A plain assignment of a Lua function puts a function, not userdata, in slot 2, so it
			// takes the error branch below. Only the EventObject produced by += or -= passes this
			// check.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// The early return sends back the result of luaL_throw without reaching the
				// add/remove step below, so no handler is changed.
				result = LuaDLL.luaL_throw(L, "The event 'ElteZo.AssetBundleManager.NotifyMissingBundle' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.AssetBundleManager'");
				return result;
			}
			// The add operation subscribes the handler and the sub operation unsubscribes it. An
			// EventObject carrying any other op changes nothing and still returns 0. If the func
			// cannot be cast to Action<string>, the InvalidCastException is caught below and
			// raised in Lua.
			if (eventObject.op == EventOp.Add)
			{
				ElteZo.AssetBundleManager.NotifyMissingBundle += (Action<string>)eventObject.func;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				ElteZo.AssetBundleManager.NotifyMissingBundle -= (Action<string>)eventObject.func;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
