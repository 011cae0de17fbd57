/*
 * Exposes Unity's ParticleSystem.LightsModule struct to Lua scripts through the ToLua binding
 * layer. Register declares the type along with a New constructor, a string conversion and twelve
 * properties, each bound to a getter and a setter defined below. Every callback reads the module
 * from Lua stack slot 1, and the setters also read the new value from slot 2. The cast to the
 * struct unboxes a local copy, so each setter writes the changed copy back to slot 1 after
 * assigning. Any exception in a callback is passed to toluaL_exception along with the object that
 * was read and a message naming the property.
 */
using LuaInterface;

/// <summary>
/// Holds only static members: Register runs once per Lua state, and the rest are callbacks that Lua
/// invokes through the delegates created there.
/// </summary>
public class UnityEngine_ParticleSystem_LightsModuleWrap
{
	/// <summary>
	/// Call this while the Lua state is being set up, before any script touches the type. Every
	/// name registered here resolves to one of the static callbacks in this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing null as the second argument registers the type with no base type to inherit
		// members from. All RegFunction and RegVar calls must come between this call and EndClass.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.LightsModule), null);
		// Lua code calls New() to get a value of the struct, because a struct has no instance
		// until one is made.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_ParticleSystem_LightsModule));
		// The string conversion is a shared helper from ToLua, not a callback defined in this
		// class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar links one Lua field name to a getter and a setter of the same name. Reading
		// the field from Lua runs the getter, and assigning to it runs the setter.
		L.RegVar("enabled", new LuaInterface.LuaCSFunction(get_enabled), new LuaInterface.LuaCSFunction(set_enabled));
		L.RegVar("ratio", new LuaInterface.LuaCSFunction(get_ratio), new LuaInterface.LuaCSFunction(set_ratio));
		L.RegVar("useRandomDistribution", new LuaInterface.LuaCSFunction(get_useRandomDistribution), new LuaInterface.LuaCSFunction(set_useRandomDistribution));
		L.RegVar("light", new LuaInterface.LuaCSFunction(get_light), new LuaInterface.LuaCSFunction(set_light));
		L.RegVar("useParticleColor", new LuaInterface.LuaCSFunction(get_useParticleColor), new LuaInterface.LuaCSFunction(set_useParticleColor));
		L.RegVar("sizeAffectsRange", new LuaInterface.LuaCSFunction(get_sizeAffectsRange), new LuaInterface.LuaCSFunction(set_sizeAffectsRange));
		L.RegVar("alphaAffectsIntensity", new LuaInterface.LuaCSFunction(get_alphaAffectsIntensity), new LuaInterface.LuaCSFunction(set_alphaAffectsIntensity));
		L.RegVar("range", new LuaInterface.LuaCSFunction(get_range), new LuaInterface.LuaCSFunction(set_range));
		L.RegVar("rangeMultiplier", new LuaInterface.LuaCSFunction(get_rangeMultiplier), new LuaInterface.LuaCSFunction(set_rangeMultiplier));
		L.RegVar("intensity", new LuaInterface.LuaCSFunction(get_intensity), new LuaInterface.LuaCSFunction(set_intensity));
		L.RegVar("intensityMultiplier", new LuaInterface.LuaCSFunction(get_intensityMultiplier), new LuaInterface.LuaCSFunction(set_intensityMultiplier));
		// maxLights is the only integer property. Its getter pushes an integer and its setter
		// truncates the number it receives.
		L.RegVar("maxLights", new LuaInterface.LuaCSFunction(get_maxLights), new LuaInterface.LuaCSFunction(set_maxLights));
		// Closes the registration block that BeginClass opened. Any registration placed after this
		// line would not be inside it.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds hand this static method to native Lua code
	/// as a callback. Every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_LightsModule(System.IntPtr L)
	{
		// default() gives a zero-initialized struct without running any constructor. Arguments
		// passed to New from Lua are never read.
		LuaInterface.ToLua.PushValue(L, default(UnityEngine.ParticleSystem.LightsModule));
		// By the Lua C function convention, the return value is how many results were pushed, here
		// the single new struct.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can still pass it on. If ToObject
		// throws, o stays null.
		object o = null;
		try
        {
			// Slot 1 holds the module value, because Lua passes the indexed object first when it
			// reads a property.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing to the struct throws if slot 1 is nil or holds another type. The catch
			// below handles both cases.
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool ret = obj.enabled;
			// The bool becomes a Lua boolean. Returning 1 below tells Lua that one value is on the
			// stack as the result.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// toluaL_exception receives the exception, the object read and a fixed message. Its
			// return value becomes this callback's return value, so the error reporting follows
			// whatever that helper does.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ratio(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			float ret = obj.ratio;
			// lua_pushnumber takes the float widened to a double. The widening is exact, so 0.25f
			// arrives in Lua as 0.25.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ratio on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useRandomDistribution(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool ret = obj.useRandomDistribution;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useRandomDistribution on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_light(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			UnityEngine.Light ret = obj.light;
			// Light is a class rather than a struct, so it goes through PushSealed instead of the
			// PushValue call that the curve properties use.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index light on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useParticleColor(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool ret = obj.useParticleColor;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useParticleColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sizeAffectsRange(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool ret = obj.sizeAffectsRange;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sizeAffectsRange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphaAffectsIntensity(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool ret = obj.alphaAffectsIntensity;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alphaAffectsIntensity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_range(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.range;
			// MinMaxCurve is a struct and is pushed with PushValue, in the same way New pushes the
			// module itself.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rangeMultiplier(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			float ret = obj.rangeMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rangeMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_intensity(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.intensity;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index intensity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_intensityMultiplier(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			float ret = obj.intensityMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index intensityMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxLights(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			int ret = obj.maxLights;
			// maxLights is pushed as a Lua integer, not as a float number like ratio and the
			// multipliers.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxLights on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L)
	{
		// Setters share the getter pattern. Slot 1 is the module and slot 2 is the value on the
		// right side of the Lua assignment.
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// luaL_checkboolean reads slot 2 as a boolean, and the cast turns its result into a C#
			// bool.
			bool arg0 = (bool)LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// obj is an unboxed copy, so the assignment above changes only this local. Writing it
			// back to slot 1 is what makes the change visible to the Lua value. Removing this line
			// would silently throw away every set.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// Setters return 0 because an assignment gives Lua no results.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ratio(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// luaL_checknumber yields a double, and casting it to float can round it. For example,
			// 0.1 becomes the nearest float, 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ratio = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ratio on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useRandomDistribution(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool arg0 = (bool)LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useRandomDistribution = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useRandomDistribution on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_light(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// CheckObject reads slot 2 and checks it against the Light type before the cast. A
			// failing check surfaces in the catch below.
			UnityEngine.Light arg0 = (UnityEngine.Light)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Light));
			obj.light = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index light on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useParticleColor(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool arg0 = (bool)LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useParticleColor = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useParticleColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sizeAffectsRange(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool arg0 = (bool)LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.sizeAffectsRange = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sizeAffectsRange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alphaAffectsIntensity(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			bool arg0 = (bool)LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.alphaAffectsIntensity = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alphaAffectsIntensity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_range(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// StackTraits<MinMaxCurve>.Check converts slot 2 into the curve struct, the
			// counterpart of the PushValue call used in get_range.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.range = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index range on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rangeMultiplier(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rangeMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rangeMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_intensity(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// intensity takes the same curve conversion as range, while intensityMultiplier below
			// takes a plain number.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.intensity = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index intensity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_intensityMultiplier(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// The number is narrowed from double to float, just as in set_ratio and
			// set_rangeMultiplier.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.intensityMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index intensityMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxLights(System.IntPtr L)
	{
		object o = null;
		try
        {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LightsModule obj = (UnityEngine.ParticleSystem.LightsModule)o;
			// The number is cast to int, which truncates toward zero. For example, 3.9 becomes 3
			// and -2.7 becomes -2, so a fractional Lua value quietly loses its fraction.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxLights = arg0;
			// As in every setter, the write-back after the assignment is what keeps the new
			// maxLights on the Lua-side value.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			// The message given here is the same text get_maxLights uses, so a failure reports the
			// property name whether Lua was reading or writing it.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxLights on a nil value");
		}
	}
}
