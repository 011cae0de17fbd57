/*
 * Lets Lua create BsdiffDelegate objects and call its static patch, checksum, SDK-version and
 * APK-install helpers. Each callback checks the exact argument count and types on the Lua stack,
 * calls the helper and pushes at most one result. The two InThread entries take a Lua function,
 * turned into an Action<UInt32> that the helper receives.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the patching, checksum and install helpers of ElteZo.BsdiffDelegate to Lua. Apart from
/// New, every entry is static, so call them with a dot, not a colon.
/// </summary>
public class ElteZo_BsdiffDelegateWrap {
	/// <summary>
	/// The base is System.Object, so no other game binding is chained behind this class.
	/// </summary>
	public static void Register(LuaState L) {
		L.BeginClass(typeof(ElteZo.BsdiffDelegate),typeof(System.Object));
		L.RegFunction("delegate_GetCompositeSize",delegate_GetCompositeSize);
		L.RegFunction("delegate_GetModifiedCRCInThread",delegate_GetModifiedCRCInThread);
		L.RegFunction("delegate_GetModifiedCRC",delegate_GetModifiedCRC);
		L.RegFunction("getAndroidSdkVersion",getAndroidSdkVersion);
		L.RegFunction("delegate_InstallApk",delegate_InstallApk);
		L.RegFunction("delegate_PatchInThread",delegate_PatchInThread);
		L.RegFunction("New",_CreateElteZo_BsdiffDelegate);
		L.RegFunction("__tostring",ToLua.op_ToString);
		L.EndClass();
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateElteZo_BsdiffDelegate(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Only the parameterless form is accepted: BsdiffDelegate.New() succeeds, while
			// BsdiffDelegate.New(1) reaches luaL_throw with the invalid-arguments message.
			if(argc==0){
				ElteZo.BsdiffDelegate obj=new ElteZo.BsdiffDelegate();
				ToLua.PushObject(l,obj);
				return 1;
			}
			else{
				return LuaDLL.luaL_throw(l,"invalid arguments to ctor method: ElteZo.BsdiffDelegate.New");
			}
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delegate_GetCompositeSize(IntPtr l) {
		try {
			// Takes no arguments. Calling it with a colon would pass the class table as an extra
			// argument and fail this count check.
			ToLua.CheckArgsCount(l,0);
			int ret=ElteZo.BsdiffDelegate.delegate_GetCompositeSize();
			LuaDLL.lua_pushinteger(l,ret);
			return 1;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delegate_GetModifiedCRCInThread(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			string a1=ToLua.CheckString(l,1);
			// CheckDelegate turns the Lua function at index 2 into an Action<UInt32>. This binding
			// only hands it over; whether and when it is invoked is up to the helper.
			Action<System.UInt32> act2=(Action<System.UInt32>)ToLua.CheckDelegate<Action<System.UInt32>>(l,2);
			ElteZo.BsdiffDelegate.delegate_GetModifiedCRCInThread(a1,act2);
			return 0;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delegate_GetModifiedCRC(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			string a1=ToLua.CheckString(l,1);
			System.UInt32 ret=ElteZo.BsdiffDelegate.delegate_GetModifiedCRC(a1);
			// The UInt32 is pushed as a Lua number. A double holds every 32-bit value exactly, so
			// 4294967295 comes through unchanged.
			LuaDLL.lua_pushnumber(l,ret);
			return 1;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getAndroidSdkVersion(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,0);
			int ret=ElteZo.BsdiffDelegate.getAndroidSdkVersion();
			LuaDLL.lua_pushinteger(l,ret);
			return 1;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delegate_InstallApk(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,1);
			string a1=ToLua.CheckString(l,1);
			ElteZo.BsdiffDelegate.delegate_InstallApk(a1);
			return 0;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delegate_PatchInThread(IntPtr l) {
		try {
			ToLua.CheckArgsCount(l,2);
			// Index 1 must be a wrapped System.Collections.ArrayList, not a plain Lua table;
			// CheckObject raises an error otherwise.
			System.Collections.ArrayList a1=(System.Collections.ArrayList)ToLua.CheckObject<System.Collections.ArrayList>(l,1);
			Action<System.UInt32> act2=(Action<System.UInt32>)ToLua.CheckDelegate<Action<System.UInt32>>(l,2);
			ElteZo.BsdiffDelegate.delegate_PatchInThread(a1,act2);
			return 0;
		}
		catch(Exception e){
			return LuaDLL.toluaL_exception(l,e);
		}
	}
}
