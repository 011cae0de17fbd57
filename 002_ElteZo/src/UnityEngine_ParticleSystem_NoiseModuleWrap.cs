/*
 * Exposes Unity's ParticleSystem.NoiseModule to Lua scripts through the ToLua binding layer.
 * Register runs once against a LuaState and maps a constructor, a tostring hook and one
 * getter/setter pair per module property onto static callbacks in this class. Each callback reads
 * its arguments from the Lua stack: index 1 holds the module value and, for setters, index 2 holds
 * the new value. Getters push one result and return 1. Setters change a local copy of the struct,
 * write that copy back into the Lua value with ToLua.SetBack, and return 0. Any exception thrown
 * along the way is handed to LuaDLL.toluaL_exception rather than escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;
/// <summary>
/// Holds only static members and keeps no state of its own, so every call works solely from what is
/// on the Lua stack it is given.
/// </summary>
public class UnityEngine_ParticleSystem_NoiseModuleWrap
{
	/// <summary>
	/// Must run while the LuaState is open for registration. The names passed as strings become the
	/// keys Lua code uses, so renaming one here changes the script-facing API even though the C#
	/// callback stays the same.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for the NoiseModule type. The null second argument registers it
		// with no base type, so Lua lookups on this type resolve only through the entries added
		// before EndClass.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.NoiseModule), null);
		// Lets Lua build a fresh module through a New function. It takes no arguments from Lua and
		// always yields the zero-initialized struct.
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_NoiseModule));
		// Binds the __tostring metamethod to ToLua's shared helper, so Lua's tostring() on a
		// module value produces text without a per-type method here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a read callback with a write callback. Reading the field from Lua
		// calls the first, and assigning to it calls the second with the value as argument 2.
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.RegVar("separateAxes", new LuaCSFunction(get_separateAxes), new LuaCSFunction(set_separateAxes));
		// The un-suffixed strength, remap, scrollSpeed and the three Amount entries carry
		// MinMaxCurve values. Their getters push through ToLua.PushValue and their setters read
		// through StackTraits, unlike the float Multiplier companions, which use plain Lua
		// numbers.
		L.RegVar("strength", new LuaCSFunction(get_strength), new LuaCSFunction(set_strength));
		L.RegVar("strengthMultiplier", new LuaCSFunction(get_strengthMultiplier), new LuaCSFunction(set_strengthMultiplier));
		L.RegVar("strengthX", new LuaCSFunction(get_strengthX), new LuaCSFunction(set_strengthX));
		L.RegVar("strengthXMultiplier", new LuaCSFunction(get_strengthXMultiplier), new LuaCSFunction(set_strengthXMultiplier));
		L.RegVar("strengthY", new LuaCSFunction(get_strengthY), new LuaCSFunction(set_strengthY));
		L.RegVar("strengthYMultiplier", new LuaCSFunction(get_strengthYMultiplier), new LuaCSFunction(set_strengthYMultiplier));
		L.RegVar("strengthZ", new LuaCSFunction(get_strengthZ), new LuaCSFunction(set_strengthZ));
		L.RegVar("strengthZMultiplier", new LuaCSFunction(get_strengthZMultiplier), new LuaCSFunction(set_strengthZMultiplier));
		L.RegVar("frequency", new LuaCSFunction(get_frequency), new LuaCSFunction(set_frequency));
		L.RegVar("damping", new LuaCSFunction(get_damping), new LuaCSFunction(set_damping));
		// octaveCount is the only integer property, so it is the only getter that uses
		// lua_pushinteger and the only setter that truncates a Lua number to int.
		L.RegVar("octaveCount", new LuaCSFunction(get_octaveCount), new LuaCSFunction(set_octaveCount));
		L.RegVar("octaveMultiplier", new LuaCSFunction(get_octaveMultiplier), new LuaCSFunction(set_octaveMultiplier));
		L.RegVar("octaveScale", new LuaCSFunction(get_octaveScale), new LuaCSFunction(set_octaveScale));
		// quality is the only enum-typed property, marshalled with ToLua.Push and
		// ToLua.CheckObject rather than with number or boolean calls.
		L.RegVar("quality", new LuaCSFunction(get_quality), new LuaCSFunction(set_quality));
		L.RegVar("scrollSpeed", new LuaCSFunction(get_scrollSpeed), new LuaCSFunction(set_scrollSpeed));
		L.RegVar("scrollSpeedMultiplier", new LuaCSFunction(get_scrollSpeedMultiplier), new LuaCSFunction(set_scrollSpeedMultiplier));
		L.RegVar("remapEnabled", new LuaCSFunction(get_remapEnabled), new LuaCSFunction(set_remapEnabled));
		L.RegVar("remap", new LuaCSFunction(get_remap), new LuaCSFunction(set_remap));
		L.RegVar("remapMultiplier", new LuaCSFunction(get_remapMultiplier), new LuaCSFunction(set_remapMultiplier));
		L.RegVar("remapX", new LuaCSFunction(get_remapX), new LuaCSFunction(set_remapX));
		L.RegVar("remapXMultiplier", new LuaCSFunction(get_remapXMultiplier), new LuaCSFunction(set_remapXMultiplier));
		L.RegVar("remapY", new LuaCSFunction(get_remapY), new LuaCSFunction(set_remapY));
		L.RegVar("remapYMultiplier", new LuaCSFunction(get_remapYMultiplier), new LuaCSFunction(set_remapYMultiplier));
		L.RegVar("remapZ", new LuaCSFunction(get_remapZ), new LuaCSFunction(set_remapZ));
		L.RegVar("remapZMultiplier", new LuaCSFunction(get_remapZMultiplier), new LuaCSFunction(set_remapZMultiplier));
		L.RegVar("positionAmount", new LuaCSFunction(get_positionAmount), new LuaCSFunction(set_positionAmount));
		L.RegVar("rotationAmount", new LuaCSFunction(get_rotationAmount), new LuaCSFunction(set_rotationAmount));
		L.RegVar("sizeAmount", new LuaCSFunction(get_sizeAmount), new LuaCSFunction(set_sizeAmount));
		// Closes the class opened at BeginClass. Registrations placed after this call would not
		// attach to the NoiseModule table.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback so that ahead-of-time compiled builds can hand it to
	/// the Lua runtime as a function pointer. It must stay static and keep the LuaCSFunction
	/// signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_NoiseModule(IntPtr L)
	{
		// Pushes default(NoiseModule), the all-fields-zero struct. No Lua arguments are read, so
		// any extra arguments passed to New are ignored.
		ToLua.PushValue(L, default(UnityEngine.ParticleSystem.NoiseModule));
		// The return value tells Lua how many results were pushed: here one, the new module value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		// Declared outside the try block so the catch block can still pass whatever was read from
		// the stack, possibly null, to the error reporter.
		object obj = null;

		try
		{
			// Stack index 1 is the receiver. For a field read such as m.enabled, Lua passes m
			// there.
			obj = ToLua.ToObject(L, 1);
			// Unboxes to a local struct copy. A null obj cannot be unboxed to a value type and
			// throws, and an object of another type throws a cast exception; both land in the
			// catch below.
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			bool ret = self.enabled;
			// Pushes a Lua boolean, so Lua sees true or false rather than a number.
			LuaDLL.lua_pushboolean(L, ret);
			// Exactly one value was pushed, so one result is reported.
			return 1;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua-side error. The nil-value message is
			// passed together with obj, which stays null when the receiver could not be read.
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_separateAxes(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Same read path as enabled. The flag is returned as-is, with no check against the
			// per-axis strength values.
			bool ret = self.separateAxes;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index separateAxes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strength(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// MinMaxCurve is a struct, so ret is a copy. PushValue sends that copy to Lua, and
			// editing the pushed value from Lua does not reach the module until it is assigned
			// back through set_strength.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.strength;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strength on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Multiplier properties are plain floats, separate from the MinMaxCurve properties
			// they sit beside.
			float ret = self.strengthMultiplier;
			// lua_pushnumber takes a double, so the float widens exactly; 0.1f arrives in Lua as
			// 0.100000001490116..., not 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// The X, Y and Z variants repeat the strength getter for one axis each, returning a
			// separate MinMaxCurve copy per axis.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.strengthX;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Reads the X-axis float multiplier and widens it to a Lua number the same way as the
			// shared multiplier.
			float ret = self.strengthXMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthXMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis strength curve, copied and pushed as a value.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.strengthY;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis float multiplier, widened on push.
			float ret = self.strengthYMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthYMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis strength curve, copied and pushed as a value.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.strengthZ;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strengthZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis float multiplier, widened on push.
			float ret = self.strengthZMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthZMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_frequency(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// frequency is a single float, not a curve, so Lua receives a plain number.
			float ret = self.frequency;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index frequency on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_damping(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// damping is a boolean flag and is pushed as a Lua boolean.
			bool ret = self.damping;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index damping on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_octaveCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// The int is read directly, with no float conversion on the way out.
			int ret = self.octaveCount;
			// Pushed as a Lua integer, so a count of 2 reaches Lua as the integer 2 rather than
			// 2.0.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_octaveMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float octave setting, widened to a Lua number.
			float ret = self.octaveMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_octaveScale(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float octave setting, widened to a Lua number.
			float ret = self.octaveScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_quality(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Reads the enum member stored on the module copy.
			UnityEngine.ParticleSystemNoiseQuality ret = self.quality;
			// Uses ToLua.Push with the enum overload instead of a number push, so the value keeps
			// its ParticleSystemNoiseQuality type when it reaches Lua.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollSpeed(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Curve-valued scroll speed, pushed as a value copy.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.scrollSpeed;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index scrollSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollSpeedMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float companion of scrollSpeed, widened to a Lua number.
			float ret = self.scrollSpeedMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index scrollSpeedMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapEnabled(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Boolean flag, pushed as a Lua boolean.
			bool ret = self.remapEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remap(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Shared remap curve, pushed as a value copy.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.remap;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remap on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float companion of remap, widened to a Lua number.
			float ret = self.remapMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis remap curve; like the strength axes, each axis has its own getter and copy.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.remapX;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis remap multiplier as a plain number.
			float ret = self.remapXMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapXMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis remap curve, value copy.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.remapY;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis remap multiplier as a plain number.
			float ret = self.remapYMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapYMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis remap curve, value copy.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.remapZ;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_remapZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis remap multiplier as a plain number.
			float ret = self.remapZMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapZMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_positionAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Curve-valued amount, copied and pushed through PushValue like the other MinMaxCurve
			// getters.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.positionAmount;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index positionAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotationAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Same curve handling as positionAmount, for rotationAmount.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.rotationAmount;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index rotationAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sizeAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Same curve handling for sizeAmount, the last getter registered.
			UnityEngine.ParticleSystem.MinMaxCurve ret = self.sizeAmount;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index sizeAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object obj = null;

		try
		{
			// For an assignment m.enabled = v, Lua passes m at index 1 and v at index 2.
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Reads argument 2 as a boolean. It is read only after the receiver has been unboxed,
			// so a bad receiver is reported before a bad value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// This assignment changes only the local unboxed copy, not the value held by Lua.
			self.enabled = arg0;
			// Writes the modified copy back into the Lua value at index 1. Without this step the
			// assignment would be lost on the Lua side, and a later read through m would still
			// show the old value.
			ToLua.SetBack(L, 1, self);
			// Setters push nothing, so zero results are reported to Lua.
			return 0;
		}
		catch (Exception e)
		{
			// Reuses the getter's nil-value message, so failed writes and failed reads produce the
			// same error text.
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_separateAxes(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Boolean argument at index 2, applied to the copy and then written back.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.separateAxes = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index separateAxes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strength(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// StackTraits reads argument 2 as a MinMaxCurve value. The result is its own struct
			// copy, so later changes to the Lua value do not affect what is stored here.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.strength = arg0;
			// Write-back is required for curve properties as well, because self is still a copy.
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strength on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// luaL_checknumber yields a double, and the cast narrows it to float: 0.1 becomes the
			// nearest float, and a value such as 1e39 beyond float range becomes infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.strengthMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis strength curve read from index 2 as a MinMaxCurve.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.strengthX = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis multiplier, narrowed from double to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.strengthXMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthXMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis strength curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.strengthY = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.strengthYMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthYMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis strength curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.strengthZ = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strengthZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.strengthZMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index strengthZMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_frequency(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Plain float property, so the Lua number is narrowed and assigned directly.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.frequency = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index frequency on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_damping(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Boolean flag read from index 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.damping = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index damping on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_octaveCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// The double is truncated toward zero by the cast, not rounded: 3.9 becomes 3 and -2.7
			// becomes -2. Fractional input is accepted silently.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.octaveCount = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_octaveMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float octave setting, narrowed from the Lua number.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.octaveMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_octaveScale(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Float octave setting, narrowed from the Lua number.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.octaveScale = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index octaveScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_quality(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// CheckObject reads argument 2 against the enum type and returns it boxed; the cast
			// then unboxes it to ParticleSystemNoiseQuality.
			UnityEngine.ParticleSystemNoiseQuality arg0 = (UnityEngine.ParticleSystemNoiseQuality)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemNoiseQuality));
			self.quality = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollSpeed(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Scroll speed curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.scrollSpeed = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index scrollSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollSpeedMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Scroll speed multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.scrollSpeedMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index scrollSpeedMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapEnabled(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Boolean flag read from index 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.remapEnabled = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remap(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Shared remap curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.remap = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remap on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Remap multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.remapMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis remap curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.remapX = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// X-axis remap multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.remapXMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapXMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis remap curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.remapY = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Y-axis remap multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.remapYMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapYMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis remap curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.remapZ = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_remapZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// Z-axis remap multiplier, narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.remapZMultiplier = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index remapZMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_positionAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// positionAmount curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.positionAmount = arg0;
			// As in every setter, the copy must be stored back into the Lua value or the change is
			// discarded.
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index positionAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotationAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// rotationAmount curve read from index 2.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.rotationAmount = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index rotationAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sizeAmount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.NoiseModule self = (UnityEngine.ParticleSystem.NoiseModule)obj;
			// sizeAmount curve read from index 2; this is the last setter registered in Register.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			self.sizeAmount = arg0;
			ToLua.SetBack(L, 1, self);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj,"attempt to index sizeAmount on a nil value");
		}
	}
}
