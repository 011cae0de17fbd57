/// <summary>
/// Exposes Unity's ParticleSystem.RotationOverLifetimeModule to Lua through ToLua with the same
/// pattern as the rotation-by-speed wrapper, minus the range property. Register fills a class table
/// with a New constructor, a __tostring hook and get/set pairs for the enable flag, three per-axis
/// curves, their multipliers and the separate-axes flag. Each accessor unboxes the module from Lua
/// stack slot 1 into a local copy, and setters read the new value from slot 2. Setters then call
/// SetBack so that slot 1 receives the modified copy. Exceptions become Lua errors through
/// toluaL_exception.
/// </summary>
public class UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Registrations between BeginClass and EndClass attach to this module's class table; a
		// RegVar placed after EndClass would not belong to it.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.RotationOverLifetimeModule), null, null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_ParticleSystem_RotationOverLifetimeModule));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The quoted name is the Lua-visible field, and the two callbacks run when Lua reads or
		// assigns it.
		L.RegVar("enabled", new LuaInterface.LuaCSFunction(get_enabled), new LuaInterface.LuaCSFunction(set_enabled));
		L.RegVar("x", new LuaInterface.LuaCSFunction(get_x), new LuaInterface.LuaCSFunction(set_x));
		L.RegVar("xMultiplier", new LuaInterface.LuaCSFunction(get_xMultiplier), new LuaInterface.LuaCSFunction(set_xMultiplier));
		L.RegVar("y", new LuaInterface.LuaCSFunction(get_y), new LuaInterface.LuaCSFunction(set_y));
		L.RegVar("yMultiplier", new LuaInterface.LuaCSFunction(get_yMultiplier), new LuaInterface.LuaCSFunction(set_yMultiplier));
		L.RegVar("z", new LuaInterface.LuaCSFunction(get_z), new LuaInterface.LuaCSFunction(set_z));
		L.RegVar("zMultiplier", new LuaInterface.LuaCSFunction(get_zMultiplier), new LuaInterface.LuaCSFunction(set_zMultiplier));
		// No range entry is registered here, so Lua indexing range on this module finds no
		// accessor from this class.
		L.RegVar("separateAxes", new LuaInterface.LuaCSFunction(get_separateAxes), new LuaInterface.LuaCSFunction(set_separateAxes));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_RotationOverLifetimeModule(System.IntPtr L) {
		// New yields a default-constructed module by value, and the return of 1 counts that one
		// pushed value.
		LuaInterface.ToLua.PushValue<UnityEngine.ParticleSystem.RotationOverLifetimeModule>(L, new UnityEngine.ParticleSystem.RotationOverLifetimeModule());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L) {
		// Kept outside the try so the catch can report the object that was fetched, or null if
		// ToObject failed.
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast unboxes into a copy, and a nil or mistyped slot 1 throws here and is caught
			// below.
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			bool ret = obj.enabled;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			// The property name in the message ties the Lua error to the field being read.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_x(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.x;
			// The curve is pushed by value, so editing it in Lua does not reach the module until
			// it is assigned back through set_x.
			LuaInterface.ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxCurve>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_xMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			float ret = obj.xMultiplier;
			// The float is widened to a Lua number without loss, for example 2.25f arrives as
			// 2.25.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_y(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.y;
			// Same steps as get_x for the y curve: fetch, unbox, push, return 1.
			LuaInterface.ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxCurve>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_yMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			float ret = obj.yMultiplier;
			// Returns the stored float, which may differ from a double assigned earlier because
			// set_yMultiplier rounds to float.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index yMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_z(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.z;
			// One curve value is pushed, matching the return count of 1.
			LuaInterface.ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxCurve>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_zMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			float ret = obj.zMultiplier;
			// zMultiplier is read from the copy, which holds the same value as the module in slot
			// 1 since it was just unboxed.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index zMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_separateAxes(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			bool ret = obj.separateAxes;
			// lua_pushboolean maps the C# bool straight to a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index separateAxes on a nil value");
		}
	}

	/// <summary>
	/// Reads the module from slot 1 and the assigned boolean from slot 2, and returns 0 because no
	/// results are left for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// The copy is written back to slot 1 here; without this line the enabled change would
			// stay in the local copy only.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_x(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			// StackTraits<MinMaxCurve>.Check turns slot 2 into a curve through the type-specific
			// checker paired with PushValue.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.x = arg0;
			// Write-back is required after any change to the copy, including curve assignments.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_xMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			// The double from luaL_checknumber is narrowed to float, so 0.1 is stored as about
			// 0.100000001 and 1e40 becomes positive infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.xMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_y(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.y = arg0;
			// SetBack must follow the assignment; reversing them would store the old y curve.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_yMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			// yMultiplier gets the same double-to-float rounding as xMultiplier.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.yMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index yMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_z(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.z = arg0;
			// After the write-back, a Lua read of z sees the new curve.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_zMultiplier(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			// Narrowing to float applies here as for the other multipliers.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.zMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index zMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_separateAxes(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule obj = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)o;
			// luaL_checkboolean reads the flag from slot 2 the same way set_enabled does.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.separateAxes = arg0;
			// The write-back replaces the whole module in slot 1, with only separateAxes changed.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index separateAxes on a nil value");
		}
	}
}
