/*
 * Exposes Unity's particle-system velocity-over-lifetime module to Lua through the tolua bindings.
 * Register opens a class table for the struct type, binds a constructor and a tostring handler,
 * and pairs each of the 24 property names with one getter and one setter callback. Each callback
 * reads the module from Lua stack slot 1. Getters push one converted value and return 1. Setters
 * read slot 2, assign it to the unboxed copy, write that copy back to slot 1 with SetBack and
 * return 0. An exception raised inside a callback's try block goes to toluaL_exception together
 * with that property's nil-index message.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_VelocityOverLifetimeModuleWrap
{
	/// <summary>
	/// Runs against an open LuaState. The RegFunction and RegVar calls belong to this class only
	/// because they sit between BeginClass and EndClass, so any new binding has to go inside that
	/// bracket.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument is the base type; passing null here sets up no base class for the
		// module's Lua table.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.VelocityOverLifetimeModule), null, null);
		// Lua code calls New() to get a fresh module value built by
		// _CreateUnityEngine_ParticleSystem_VelocityOverLifetimeModule.
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_VelocityOverLifetimeModule));
		// tostring() on a module goes to the shared ToLua.op_ToString handler rather than a
		// printer written for this type.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs the Lua key with a getter and a setter. Every property registered here
		// has both, so Lua can read and assign all 24 of them.
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		// x, y and z carry MinMaxCurve values, as do the orbital, orbitalOffset, radial and
		// speedModifier entries. Every name ending in Multiplier carries a plain float instead.
		L.RegVar("x", new LuaCSFunction(get_x), new LuaCSFunction(set_x));
		L.RegVar("y", new LuaCSFunction(get_y), new LuaCSFunction(set_y));
		L.RegVar("z", new LuaCSFunction(get_z), new LuaCSFunction(set_z));
		L.RegVar("xMultiplier", new LuaCSFunction(get_xMultiplier), new LuaCSFunction(set_xMultiplier));
		L.RegVar("yMultiplier", new LuaCSFunction(get_yMultiplier), new LuaCSFunction(set_yMultiplier));
		L.RegVar("zMultiplier", new LuaCSFunction(get_zMultiplier), new LuaCSFunction(set_zMultiplier));
		// The orbital block mirrors the x, y, z block: three MinMaxCurve properties followed by
		// three float multipliers.
		L.RegVar("orbitalX", new LuaCSFunction(get_orbitalX), new LuaCSFunction(set_orbitalX));
		L.RegVar("orbitalY", new LuaCSFunction(get_orbitalY), new LuaCSFunction(set_orbitalY));
		L.RegVar("orbitalZ", new LuaCSFunction(get_orbitalZ), new LuaCSFunction(set_orbitalZ));
		L.RegVar("orbitalXMultiplier", new LuaCSFunction(get_orbitalXMultiplier), new LuaCSFunction(set_orbitalXMultiplier));
		L.RegVar("orbitalYMultiplier", new LuaCSFunction(get_orbitalYMultiplier), new LuaCSFunction(set_orbitalYMultiplier));
		L.RegVar("orbitalZMultiplier", new LuaCSFunction(get_orbitalZMultiplier), new LuaCSFunction(set_orbitalZMultiplier));
		// The orbitalOffset block follows the same three-curves, three-floats layout as the
		// orbital block above it.
		L.RegVar("orbitalOffsetX", new LuaCSFunction(get_orbitalOffsetX), new LuaCSFunction(set_orbitalOffsetX));
		L.RegVar("orbitalOffsetY", new LuaCSFunction(get_orbitalOffsetY), new LuaCSFunction(set_orbitalOffsetY));
		L.RegVar("orbitalOffsetZ", new LuaCSFunction(get_orbitalOffsetZ), new LuaCSFunction(set_orbitalOffsetZ));
		L.RegVar("orbitalOffsetXMultiplier", new LuaCSFunction(get_orbitalOffsetXMultiplier), new LuaCSFunction(set_orbitalOffsetXMultiplier));
		L.RegVar("orbitalOffsetYMultiplier", new LuaCSFunction(get_orbitalOffsetYMultiplier), new LuaCSFunction(set_orbitalOffsetYMultiplier));
		L.RegVar("orbitalOffsetZMultiplier", new LuaCSFunction(get_orbitalOffsetZMultiplier), new LuaCSFunction(set_orbitalOffsetZMultiplier));
		// radial and speedModifier each come as a single curve plus a single float multiplier, not
		// as per-axis triples.
		L.RegVar("radial", new LuaCSFunction(get_radial), new LuaCSFunction(set_radial));
		L.RegVar("radialMultiplier", new LuaCSFunction(get_radialMultiplier), new LuaCSFunction(set_radialMultiplier));
		L.RegVar("speedModifier", new LuaCSFunction(get_speedModifier), new LuaCSFunction(set_speedModifier));
		L.RegVar("speedModifierMultiplier", new LuaCSFunction(get_speedModifierMultiplier), new LuaCSFunction(set_speedModifierMultiplier));
		// space is the only enum-typed property, so its getter and setter use ToLua.Push and
		// ToLua.CheckObject instead of the struct or number calls.
		L.RegVar("space", new LuaCSFunction(get_space), new LuaCSFunction(set_space));
		// Closes the bracket opened by BeginClass; every registration for this type must come
		// before this call.
		L.EndClass();
	}

	/// <summary>
	/// Every callback in this class carries MonoPInvokeCallback so that ahead-of-time builds can
	/// hand the static method to native Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_VelocityOverLifetimeModule(IntPtr L)
	{
		// new on a struct produces its default value, not one taken from any particle system.
		// PushValue places it on the stack as the single result, matching return 1.
		ToLua.PushValue(L, new UnityEngine.ParticleSystem.VelocityOverLifetimeModule());
				return 1;
	}

	/// <summary>
	/// Shape shared by every get_ method. obj is declared outside the try so the catch can pass
	/// whatever was read to toluaL_exception; if ToObject itself failed, obj is still null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		object obj = null;

		try
		{
			// Slot 1 holds the module value Lua indexed. If it is nil, obj is null and the
			// unboxing cast on the next line throws, which lands in the catch.
			obj = ToLua.ToObject(L, 1);
			// Unboxing produces a local copy of the struct. A getter only reads from it, so no
			// write-back is needed.
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			bool o = val0.enabled;
			// The bool goes out as a Lua boolean. That is one pushed value, hence return 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// The message names the property, so the error for a nil module shows which field was
			// being read.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// Same shape as get_enabled, but the value is a MinMaxCurve struct, so it is pushed with
	/// PushValue instead of a primitive push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_x(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.x;
			// MinMaxCurve is a struct, so Lua receives a copy. Editing that copy in Lua does not
			// reach the module unless it is passed back through set_x.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// Reads the y curve; it differs from get_x only in the property read and the error text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_y(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.y;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// z-axis counterpart of get_x and get_y, pushing a copied MinMaxCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_z(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.z;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// Float getter: the value leaves through lua_pushnumber as a Lua number, with no struct push
	/// involved.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_xMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.xMultiplier;
			// Widening float to double is exact, but a value that went in through set_xMultiplier
			// was already narrowed. For example, 0.1 set from Lua reads back as about
			// 0.100000001490116.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
	}

	/// <summary>
	/// y-axis version of the float multiplier getter; same read-and-push path as get_xMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_yMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.yMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
	}

	/// <summary>
	/// z-axis version of the float multiplier getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_zMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.zMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Orbital curves follow the MinMaxCurve getter path: unbox the module, read the curve, push it
	/// as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalX;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalX on a nil value");
		}
	}

	/// <summary>
	/// Y orbital curve, pushed as a copied MinMaxCurve like get_orbitalX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalY;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalY on a nil value");
		}
	}

	/// <summary>
	/// Z orbital curve; only the property read and the error text differ from the X and Y versions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalZ;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZ on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier for the X orbital curve, returned as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalXMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Y orbital multiplier, using the same lua_pushnumber path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalYMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Z orbital multiplier, using the same lua_pushnumber path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalZMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Offset curves are MinMaxCurve values too, so they use PushValue like the orbital getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalOffsetX;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetX on a nil value");
		}
	}

	/// <summary>
	/// Y orbital offset curve, copied out to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalOffsetY;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetY on a nil value");
		}
	}

	/// <summary>
	/// Z orbital offset curve, copied out to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.orbitalOffsetZ;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZ on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier for the X offset curve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalOffsetXMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier for the Y offset curve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalOffsetYMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier for the Z offset curve; the last of the per-axis float getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_orbitalOffsetZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.orbitalOffsetZMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Single radial curve, pushed as a MinMaxCurve copy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radial(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.radial;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radial on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier paired with radial.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radialMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.radialMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radialMultiplier on a nil value");
		}
	}

	/// <summary>
	/// speedModifier is a MinMaxCurve, so its getter uses PushValue like the axis curves.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedModifier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve o = val0.speedModifier;
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifier on a nil value");
		}
	}

	/// <summary>
	/// Float multiplier paired with speedModifier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedModifierMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float o = val0.speedModifierMultiplier;
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifierMultiplier on a nil value");
		}
	}

	/// <summary>
	/// The only getter that uses ToLua.Push: the result is a ParticleSystemSimulationSpace enum
	/// rather than a curve or a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystemSimulationSpace o = val0.space;
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}

	/// <summary>
	/// Shape shared by every set_ method: slot 1 is the module, slot 2 is the new value, and
	/// nothing is returned to Lua, hence return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			// luaL_checkboolean reads slot 2 as a boolean before the copy is modified, so a
			// rejected argument stops the setter before the assignment.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// This assignment changes only the local unboxed copy of the struct.
			val0.enabled = arg0;
			// SetBack writes the modified copy into slot 1, replacing the value the Lua caller
			// holds. This is needed because the assignment above touched only a local struct copy.
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			// Exceptions from the unboxing cast or from the property assignment are reported with
			// the property's nil-index text.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// MinMaxCurve setter: slot 2 is read with StackTraits&lt;MinMaxCurve&gt;.Check, the generic
	/// checked read for this struct type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_x(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			// The checked read runs before the assignment, so if it throws, the copy is left
			// unchanged and SetBack is never reached.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.x = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// y-axis curve setter; the same unbox, check, assign and SetBack order as set_x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_y(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.y = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// z-axis curve setter; the same order as set_x and set_y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_z(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.z = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// Float setter: Lua numbers arrive as doubles, so the result of luaL_checknumber is narrowed
	/// with a cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_xMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			// Narrowing example: 1e39 from Lua is beyond float range and becomes positive
			// infinity, while 0.1 becomes the nearest float, about 0.100000001490116.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.xMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
	}

	/// <summary>
	/// y multiplier setter; the same double-to-float narrowing as set_xMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_yMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.yMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
	}

	/// <summary>
	/// z multiplier setter; the same narrowing and write-back order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_zMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.zMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
	}

	/// <summary>
	/// X orbital curve setter, using the generic MinMaxCurve check on slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalX = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalX on a nil value");
		}
	}

	/// <summary>
	/// Y orbital curve setter; identical flow to set_orbitalX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalY = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalY on a nil value");
		}
	}

	/// <summary>
	/// Z orbital curve setter; identical flow to set_orbitalX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalZ = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZ on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the X orbital multiplier; the value is narrowed from double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalXMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the Y orbital multiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalYMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the Z orbital multiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalZMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// X orbital offset curve setter; slot 2 must convert to a MinMaxCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalOffsetX = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetX on a nil value");
		}
	}

	/// <summary>
	/// Y orbital offset curve setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalOffsetY = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetY on a nil value");
		}
	}

	/// <summary>
	/// Z orbital offset curve setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.orbitalOffsetZ = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZ on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the X offset multiplier, with the same narrowing as the other float
	/// setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalOffsetXMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the Y offset multiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalOffsetYMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Float setter for the Z offset multiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_orbitalOffsetZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.orbitalOffsetZMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Radial curve setter; checks slot 2 as a MinMaxCurve before assigning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_radial(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.radial = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radial on a nil value");
		}
	}

	/// <summary>
	/// Float setter paired with radial.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_radialMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.radialMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radialMultiplier on a nil value");
		}
	}

	/// <summary>
	/// speedModifier curve setter, following the MinMaxCurve setter path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speedModifier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			val0.speedModifier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifier on a nil value");
		}
	}

	/// <summary>
	/// Float setter paired with speedModifier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speedModifierMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			val0.speedModifierMultiplier = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifierMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Enum setter: CheckObject checks slot 2 against the ParticleSystemSimulationSpace type and
	/// returns it as object, hence the explicit cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule val0 = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystemSimulationSpace arg0 = (UnityEngine.ParticleSystemSimulationSpace)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemSimulationSpace));
			val0.space = arg0;
			ToLua.SetBack(L, 1, val0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}
}
