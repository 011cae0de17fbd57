/// <summary>
/// Exposes Unity's ParticleSystem.RotationBySpeedModule to Lua through ToLua: Register builds the
/// class table, and each static callback below reads or writes one property for a Lua script. Every
/// accessor takes the module from Lua stack slot 1 and unboxes it into a local copy. Getters push
/// one result, and setters read the new value from slot 2. Because the module is a value type, a
/// setter changes only its local copy, so it must call SetBack to write that copy over slot 1
/// before returning. Exceptions in any accessor are handed to toluaL_exception instead of escaping
/// into native code.
/// </summary>
public class UnityEngine_ParticleSystem_RotationBySpeedModuleWrap {
	public static void Register(LuaInterface.LuaState L) {
		// BeginClass opens the table that the following Reg calls fill, and EndClass closes it, so
		// any new registration has to sit between the two.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.RotationBySpeedModule), null, null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_ParticleSystem_RotationBySpeedModule));
		// __tostring is bound to ToLua's shared op_ToString, so calling tostring() on a module in
		// Lua goes through that helper instead of a callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar maps a Lua field name to a getter and setter pair; the string is the key Lua
		// code indexes with, so renaming it breaks scripts while renaming the C# methods does not.
		L.RegVar("enabled", new LuaInterface.LuaCSFunction(get_enabled), new LuaInterface.LuaCSFunction(set_enabled));
		L.RegVar("x", new LuaInterface.LuaCSFunction(get_x), new LuaInterface.LuaCSFunction(set_x));
		L.RegVar("xMultiplier", new LuaInterface.LuaCSFunction(get_xMultiplier), new LuaInterface.LuaCSFunction(set_xMultiplier));
		L.RegVar("y", new LuaInterface.LuaCSFunction(get_y), new LuaInterface.LuaCSFunction(set_y));
		L.RegVar("yMultiplier", new LuaInterface.LuaCSFunction(get_yMultiplier), new LuaInterface.LuaCSFunction(set_yMultiplier));
		L.RegVar("z", new LuaInterface.LuaCSFunction(get_z), new LuaInterface.LuaCSFunction(set_z));
		L.RegVar("zMultiplier", new LuaInterface.LuaCSFunction(get_zMultiplier), new LuaInterface.LuaCSFunction(set_zMultiplier));
		L.RegVar("separateAxes", new LuaInterface.LuaCSFunction(get_separateAxes), new LuaInterface.LuaCSFunction(set_separateAxes));
		// range is the only property here carried as a Vector2, so it uses ToLua.Push and
		// ToVector2 rather than the MinMaxCurve or number helpers.
		L.RegVar("range", new LuaInterface.LuaCSFunction(get_range), new LuaInterface.LuaCSFunction(set_range));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method so it can be passed to native Lua code as a callback,
	/// and every accessor in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_RotationBySpeedModule(System.IntPtr L) {
		// Pushes a default-constructed module and returns 1 because exactly one value is left on
		// the Lua stack; any arguments Lua passes to New are not read.
		LuaInterface.ToLua.PushValue<UnityEngine.ParticleSystem.RotationBySpeedModule>(L, new UnityEngine.ParticleSystem.RotationBySpeedModule());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L) {
		// o is declared outside the try so the catch can pass whatever ToObject returned to
		// toluaL_exception; it stays null if ToObject itself threw.
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing copies the module into obj; nil in slot 1 makes the unbox throw
			// NullReferenceException, and a value of another type throws InvalidCastException, and
			// both land in the catch.
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			bool ret = obj.enabled;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			// Returning 1 tells Lua that one result, the pushed boolean, is on the stack.
			return 1;
		}
		catch(System.Exception e) {
			// The message names the property being read, and whatever toluaL_exception returns
			// becomes this callback's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_x(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.x;
			// MinMaxCurve goes through the generic PushValue, the same helper New uses for the
			// module itself.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			float ret = obj.xMultiplier;
			// xMultiplier is a float, and lua_pushnumber widens it exactly, so 0.5f reads back in
			// Lua as 0.5.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.y;
			// Pushes the y curve the same way get_x pushes x, leaving one value for the return of
			// 1.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			float ret = obj.yMultiplier;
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.z;
			// The z curve is pushed by value, so a Lua script that edits the returned curve
			// changes only its own copy until it assigns it back through set_z.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			float ret = obj.zMultiplier;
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			bool ret = obj.separateAxes;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index separateAxes on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_range(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.Vector2 ret = obj.range;
			// ToLua.Push is picked by C# overload resolution on the Vector2 type of ret.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}

	/// <summary>
	/// Setters get the module at slot 1 and the assigned value at slot 2, and they return 0 because
	/// they leave no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// The module is fetched before the new value is read, so a nil module fails before
			// slot 2 is examined.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// Without SetBack the assignment above would change only the unboxed copy and be lost;
			// SetBack writes obj back into slot 1 so the Lua-side module holds the new value.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// StackTraits<MinMaxCurve>.Check reads the curve from slot 2 and is the counterpart of
			// PushValue in get_x.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.x = arg0;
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// luaL_checknumber returns a double that is narrowed to float: 0.1 becomes the nearest
			// float, about 0.100000001, and a value beyond float range such as 1e40 becomes
			// positive infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.xMultiplier = arg0;
			// After this write-back, reading xMultiplier in Lua returns the float-rounded value,
			// not the original double.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.y = arg0;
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// The same double-to-float narrowing as in set_xMultiplier applies to yMultiplier.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.z = arg0;
			// As in every setter, the write-back must follow the assignment; calling SetBack
			// earlier would store the unchanged copy.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// zMultiplier is narrowed from double to float the same way as the x and y
			// multipliers.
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
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// separateAxes takes its boolean through luaL_checkboolean, the same check set_enabled
			// uses.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.separateAxes = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index separateAxes on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_range(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationBySpeedModule obj = (UnityEngine.ParticleSystem.RotationBySpeedModule)o;
			// ToVector2 converts slot 2 directly, unlike the other setters, which use a luaL_check
			// function or StackTraits.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.range = arg0;
			// SetBack stores the whole copy, so the module at slot 1 is replaced by obj with only
			// range changed.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}
}
