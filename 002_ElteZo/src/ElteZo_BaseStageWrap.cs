/*
 * Lets Lua scripts drive an ElteZo.BaseStage. Register builds the class table, and each static
 * callback below takes its arguments off the Lua stack, calls the matching stage member and pushes
 * any result back. Instance methods take the stage at index 1, so Lua calls them with a colon.
 * HideByCanvasGroup and ShowByCanvasGroup are static and take a GameObject instead. Property
 * getters read the stage at index 1, and setters read the new value at index 2. No state is kept
 * in this class; every value read or written lives on the stage or on BaseStage itself.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds ElteZo.BaseStage to Lua. Every callback follows the same contract: it returns how many
/// values it left on the Lua stack, and any managed exception is handed to toluaL_exception so it
/// becomes a Lua error instead of escaping across the native boundary.
/// </summary>
public class ElteZo_BaseStageWrap {
	/// <summary>
	/// Run this on the LuaState before any Lua code uses BaseStage. Functions and variables only
	/// attach to the class between BeginClass and EndClass. Naming UIPanel as the base lets a
	/// lookup for a name missing here fall through to the UIPanel binding, if that one is
	/// registered.
	/// </summary>
	public static void Register(LuaState L) {
		L.BeginClass(typeof(ElteZo.BaseStage),typeof(ElteZo.UIPanel));
		L.RegFunction("Hide",Hide);
		L.RegFunction("Show",Show);
		L.RegFunction("Initialize",Initialize);
		L.RegFunction("Enter",Enter);
		L.RegFunction("Leave",Leave);
		L.RegFunction("BindLuaType",BindLuaType);
		L.RegFunction("LoadStage",LoadStage);
		L.RegFunction("buildWorld",buildWorld);
		L.RegFunction("buildUI",buildUI);
		L.RegFunction("releaseAssetFromStage",releaseAssetFromStage);
		L.RegFunction("ReleaseBundleFromStage",ReleaseBundleFromStage);
		L.RegFunction("Release",Release);
		L.RegFunction("setEventEnable",setEventEnable);
		L.RegFunction("HideByCanvasGroup",HideByCanvasGroup);
		L.RegFunction("ShowByCanvasGroup",ShowByCanvasGroup);
		L.RegFunction("GetService",GetService);
		// With this entry, Lua's == on two stage values runs op_Equality below instead of Lua's
		// default comparison.
		L.RegFunction("__eq",op_Equality);
		L.RegFunction("__tostring",ToLua.op_ToString);
		// Entries registered with a setter can be assigned from Lua. The ones from StageScene
		// onward pass null for the setter, so Lua can read them but not assign them.
		L.RegVar("PanelMgr",get_PanelMgr,set_PanelMgr);
		L.RegVar("PopMgr",get_PopMgr,set_PopMgr);
		// Time_LoadStage is static on BaseStage, so all stages share one value and its accessors
		// never look at a receiver.
		L.RegVar("Time_LoadStage",get_Time_LoadStage,set_Time_LoadStage);
		L.RegVar("popStackMgr",get_popStackMgr,set_popStackMgr);
		L.RegVar("StageScene",get_StageScene,null);
		L.RegVar("BackGroundList",get_BackGroundList,null);
		L.RegVar("UIList",get_UIList,null);
		L.RegVar("NormalList",get_NormalList,null);
		L.RegVar("PopList",get_PopList,null);
		L.RegVar("TipList",get_TipList,null);
		L.RegVar("TopMostList",get_TopMostList,null);
		L.RegVar("Stage_Loaded",get_Stage_Loaded,null);
		L.RegVar("UnloadDelay",get_UnloadDelay,null);
		L.EndClass();
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Hide(IntPtr l) {
		try {
			// CheckArgsCount raises a Lua error unless exactly one argument, the stage, is
			// present. Calling stage.Hide() with a dot instead of a colon therefore fails here
			// before anything runs.
			ToLua.CheckArgsCount(l,1);
			// CheckObject verifies the type, so passing a table or another userdata raises a Lua
			// error instead of reaching the stage.
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Hide();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Show(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Initialize();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Enter(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Enter();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Leave(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Leave();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindLuaType(IntPtr l) {
		try {
			// Two arguments: the stage and a string that is forwarded to the stage unchanged.
			ToLua.CheckArgsCount(l,2);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			string a1=ToLua.CheckString(l,2);
			self.BindLuaType(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadStage(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// The enumerator is handed to Lua as one value, and this binding never advances it.
			// Any steps it yields run only as the Lua caller or a coroutine runner steps through
			// it.
			System.Collections.IEnumerator ret=self.LoadStage();
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int buildWorld(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// Same shape as LoadStage: one enumerator is returned for the caller to drive.
			System.Collections.IEnumerator ret=self.buildWorld();
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int buildUI(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// Same shape as LoadStage; buildUI's enumerator is returned without being advanced.
			System.Collections.IEnumerator ret=self.buildUI();
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int releaseAssetFromStage(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// Index 2 must be a wrapped ElteZo.LoadedAsset; any other value raises a Lua error
			// before the stage is called.
			ElteZo.LoadedAsset a1=(ElteZo.LoadedAsset)ToLua.CheckObject<ElteZo.LoadedAsset>(l,2);
			self.releaseAssetFromStage(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseBundleFromStage(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// The bundle is named by the string at index 2.
			string a1=ToLua.CheckString(l,2);
			self.ReleaseBundleFromStage(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Release(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			self.Release();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setEventEnable(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// luaL_checkboolean wants a real Lua boolean at index 2, so nil or 0 raises an error
			// instead of counting as false.
			bool a1=LuaDLL.luaL_checkboolean(l,2);
			self.setEventEnable(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HideByCanvasGroup(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			// Static helper: index 1 is the GameObject itself rather than a stage, so Lua calls
			// BaseStage.HideByCanvasGroup(go) with a dot.
			UnityEngine.GameObject a1=(UnityEngine.GameObject)ToLua.CheckObject(l,1,typeof(UnityEngine.GameObject));
			ElteZo.BaseStage.HideByCanvasGroup(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowByCanvasGroup(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			// Mirror of HideByCanvasGroup: a single GameObject argument and no stage.
			UnityEngine.GameObject a1=(UnityEngine.GameObject)ToLua.CheckObject(l,1,typeof(UnityEngine.GameObject));
			ElteZo.BaseStage.ShowByCanvasGroup(a1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetService(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			ElteZo.BaseStage self=(ElteZo.BaseStage)ToLua.CheckObject<ElteZo.BaseStage>(l,1);
			// CheckMonoType reads a System.Type value pushed from Lua at index 2. The IService
			// that GetService returns for it is pushed back as one value.
			Type a1=ToLua.CheckMonoType(l,2);
			ElteZo.IService ret=self.GetService(a1);
			ToLua.PushObject(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			// ToObject does no type check here. An operand that is not a UnityEngine.Object makes
			// the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object a1=(UnityEngine.Object)ToLua.ToObject(l,1);
			UnityEngine.Object a2=(UnityEngine.Object)ToLua.ToObject(l,2);
			// Both sides are typed UnityEngine.Object, so Unity's overloaded == is used: a
			// destroyed object compares equal to null.
			bool ret= a1==a2;
			LuaDLL.lua_pushboolean(l,ret);
			return 1;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PanelMgr(IntPtr l) {
		// o starts as null so the catch always has a defined value. When the receiver never
		// resolves, the handler can report the nil-index message below instead of a bare cast
		// error.
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			// The cast is unchecked. A nil or wrongly typed receiver throws here, and the catch
			// turns that into the message that names PanelMgr.
			ElteZo.PanelManager ret = ((ElteZo.BaseStage)o).PanelMgr;
			ToLua.PushObject(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index PanelMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PopMgr(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			ElteZo.Item.PopManager ret = ((ElteZo.BaseStage)o).PopMgr;
			ToLua.PushObject(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index PopMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Time_LoadStage(IntPtr l) {
		try {
			// No receiver is read; the static int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(l,ElteZo.BaseStage.Time_LoadStage);
			return 1;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_popStackMgr(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			ElteZo.PopLayoutStackMgr ret = ((ElteZo.BaseStage)o).popStackMgr;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index popStackMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StageScene(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			// The Transform getters from here to TopMostList differ only in which property they
			// read, and none of them has a setter.
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).StageScene;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index StageScene on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BackGroundList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).BackGroundList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index BackGroundList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UIList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).UIList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index UIList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NormalList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).NormalList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index NormalList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PopList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).PopList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index PopList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TipList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).TipList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index TipList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TopMostList(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			UnityEngine.Transform ret = ((ElteZo.BaseStage)o).TopMostList;
			ToLua.Push(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index TopMostList on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Stage_Loaded(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			// Pushed as a Lua boolean, not as a number.
			bool ret = ((ElteZo.BaseStage)o).Stage_Loaded;
			LuaDLL.lua_pushboolean(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index Stage_Loaded on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnloadDelay(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			float ret = ((ElteZo.BaseStage)o).UnloadDelay;
			// The float is widened to a Lua number, so 0.1f arrives as about 0.100000001 rather
			// than exactly 0.1.
			LuaDLL.lua_pushnumber(l,ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index UnloadDelay on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PanelMgr(IntPtr l) {
		object o = null;
		try {
			// Index 1 is the stage and index 2 the new value. Only the value is type-checked; the
			// receiver is cast without a check.
			o = ToLua.ToObject(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)o;
			// A value of another type raises a Lua error before the assignment, so PanelMgr keeps
			// its old value.
			ElteZo.PanelManager v=(ElteZo.PanelManager)ToLua.CheckObject<ElteZo.PanelManager>(l,2);
			self.PanelMgr=v;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index PanelMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PopMgr(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)o;
			// As in set_PanelMgr, a value that is not a PopManager errors out before PopMgr is
			// changed.
			ElteZo.Item.PopManager v=(ElteZo.Item.PopManager)ToLua.CheckObject<ElteZo.Item.PopManager>(l,2);
			self.PopMgr=v;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index PopMgr on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Time_LoadStage(IntPtr l) {
		try {
			// Index 1 is not read because the field is static. The cast truncates toward zero: 2.7
			// stores 2, and -2.7 stores -2.
			ElteZo.BaseStage.Time_LoadStage=(int)LuaDLL.luaL_checknumber(l,2);
			return 0;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_popStackMgr(IntPtr l) {
		object o = null;
		try {
			o = ToLua.ToObject(l,1);
			ElteZo.BaseStage self=(ElteZo.BaseStage)o;
			// Type-checked like the other setters; on a mismatch popStackMgr is left as it was.
			ElteZo.PopLayoutStackMgr v=(ElteZo.PopLayoutStackMgr)ToLua.CheckObject<ElteZo.PopLayoutStackMgr>(l,2);
			self.popStackMgr=v;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(l,e,o,"attempt to index popStackMgr on a nil value");
		}
	}
	
}
