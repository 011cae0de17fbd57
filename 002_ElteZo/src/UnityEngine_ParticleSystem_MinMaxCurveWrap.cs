/*
 * Exposes Unity's ParticleSystem.MinMaxCurve struct to Lua through the ToLua binding layer.
 * Register declares the class on a LuaState and binds a constructor, Evaluate, string conversion
 * and eight properties to static callbacks, which Lua calls with a raw state pointer. Each
 * callback reads its arguments from the Lua stack, works on an unboxed copy of the struct, pushes
 * any results and returns how many values it pushed. Because the struct is a value type, every
 * callback that can change it writes the copy back into stack slot 1 with ToLua.SetBack.
 * Exceptions are turned into Lua errors inside each callback rather than propagating out of it.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_MinMaxCurveWrap
{
	public static void Register(LuaState L)
	{
		// Every registration between BeginClass and EndClass attaches to this type's table, so
		// that bracketing order must be kept when adding members.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.MinMaxCurve), (Type)null, (string)null);
		L.RegFunction("Evaluate", Evaluate);
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_MinMaxCurve);
		// __tostring is the Lua metamethod used when the value is printed or converted to a
		// string; it is served by ToLua's shared converter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so both reading and assigning the field from Lua
		// route through the callbacks below.
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("curveMultiplier", get_curveMultiplier, set_curveMultiplier);
		L.RegVar("curveMax", get_curveMax, set_curveMax);
		L.RegVar("curveMin", get_curveMin, set_curveMin);
		L.RegVar("constantMax", get_constantMax, set_constantMax);
		L.RegVar("constantMin", get_constantMin, set_constantMin);
		L.RegVar("constant", get_constant, set_constant);
		L.RegVar("curve", get_curve, set_curve);
		L.EndClass();
	}

	/// <summary>
	/// Builds a struct for Lua's New call, choosing the constructor from the argument count and,
	/// when there are two arguments, from the type of the second one. The attribute marks the
	/// static method as a native callback, which ahead-of-time compiled platforms need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_MinMaxCurve(IntPtr L)
	{
		try
		{
			// The argument count drives dispatch: New(2) takes the one-float branch, New(2, 5) the
			// two-float branch, New(2, c) with an AnimationCurve c the curve branch, and New(2,
			// "x") matches nothing and throws.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				float constant = (float)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.ParticleSystem.MinMaxCurve obj = new UnityEngine.ParticleSystem.MinMaxCurve(constant);
				ToLua.PushValue(L, obj);
				return 1;
			}
			// The number test runs before the AnimationCurve test, and the two are exclusive, so
			// their order only decides which check is tried first.
			if (num == 2 && TypeChecker.CheckTypes<float>(L, 2))
			{
				float constant2 = (float)LuaDLL.luaL_checknumber(L, 1);
				// An unchecked read is enough here because CheckTypes has already confirmed that
				// slot 2 holds a number.
				float scalar = (float)LuaDLL.lua_tonumber(L, 2);
				UnityEngine.ParticleSystem.MinMaxCurve obj2 = new UnityEngine.ParticleSystem.MinMaxCurve(constant2, scalar);
				ToLua.PushValue(L, obj2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.AnimationCurve>(L, 2))
			{
				float scalar2 = (float)LuaDLL.luaL_checknumber(L, 1);
				// ToObject is used without a further check because CheckTypes has already matched
				// slot 2 as an AnimationCurve.
				UnityEngine.AnimationCurve curve = (UnityEngine.AnimationCurve)ToLua.ToObject(L, 2);
				UnityEngine.ParticleSystem.MinMaxCurve obj3 = new UnityEngine.ParticleSystem.MinMaxCurve(scalar2, curve);
				ToLua.PushValue(L, obj3);
				return 1;
			}
			// With three arguments there is no type-based dispatch; CheckObject raises a Lua error
			// if either slot does not hold an AnimationCurve.
			if (num == 3)
			{
				float scalar3 = (float)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
				UnityEngine.AnimationCurve animationCurve2 = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 3);
				UnityEngine.ParticleSystem.MinMaxCurve obj4 = new UnityEngine.ParticleSystem.MinMaxCurve(scalar3, animationCurve, animationCurve2);
				ToLua.PushValue(L, obj4);
				return 1;
			}
			if (num == 0)
			{
				// With no arguments the result is the default struct, with zeroed numbers and null
				// curve references.
				ToLua.PushValue(L, default(UnityEngine.ParticleSystem.MinMaxCurve));
				return 1;
			}
			// Reached for more than three arguments or for two arguments whose second is neither a
			// number nor an AnimationCurve.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.ParticleSystem.MinMaxCurve.New");
		}
		catch (Exception e)
		{
			// Converts any managed exception into a Lua error so that it does not escape the
			// callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua calls this as c:Evaluate(time) or c:Evaluate(time, x), with self in slot 1, so the valid
	/// argument counts are 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Evaluate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.MinMaxCurve));
				float time = (float)LuaDLL.luaL_checknumber(L, 2);
				float d = minMaxCurve.Evaluate(time);
				LuaDLL.lua_pushnumber(L, d);
				// Evaluate runs on an unboxed copy, so the copy is written back into slot 1 to
				// keep the Lua-held value in step with it.
				ToLua.SetBack(L, 1, minMaxCurve);
				return 1;
			}
			if (num == 3)
			{
				UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve2 = (UnityEngine.ParticleSystem.MinMaxCurve)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.MinMaxCurve));
				float time2 = (float)LuaDLL.luaL_checknumber(L, 2);
				// The third argument is forwarded as the second float of the two-parameter
				// Evaluate overload.
				float t = (float)LuaDLL.luaL_checknumber(L, 3);
				float d2 = minMaxCurve2.Evaluate(time2, t);
				LuaDLL.lua_pushnumber(L, d2);
				ToLua.SetBack(L, 1, minMaxCurve2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.ParticleSystem.MinMaxCurve.Evaluate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mode(IntPtr L)
	{
		// obj is declared outside the try block so that the catch can hand it to toluaL_exception,
		// which reports the nil-index message when slot 1 held nothing.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The unboxing cast throws if slot 1 is nil or holds another type, and that exception
			// is what the catch turns into the error message below.
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			UnityEngine.ParticleSystemCurveMode value = minMaxCurve.mode;
			// Casting to Enum selects the enum overload of Push, so Lua receives the enum value
			// rather than a plain number.
			ToLua.Push(L, (Enum)value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curveMultiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// Getters only read the copy and never write it back, because nothing is modified.
			float curveMultiplier = minMaxCurve.curveMultiplier;
			LuaDLL.lua_pushnumber(L, curveMultiplier);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curveMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			UnityEngine.AnimationCurve curveMax = minMaxCurve.curveMax;
			// AnimationCurve is a reference type, so the pushed object is the same curve instance
			// that the struct references.
			ToLua.PushObject(L, curveMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curveMin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// Pushes the curve the struct references; no copy of the curve is made here.
			UnityEngine.AnimationCurve curveMin = minMaxCurve.curveMin;
			ToLua.PushObject(L, curveMin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_constantMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			float constantMax = minMaxCurve.constantMax;
			// The float is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, constantMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constantMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_constantMin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			float constantMin = minMaxCurve.constantMin;
			LuaDLL.lua_pushnumber(L, constantMin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constantMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_constant(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			float constant = minMaxCurve.constant;
			LuaDLL.lua_pushnumber(L, constant);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constant on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curve(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			UnityEngine.AnimationCurve curve = minMaxCurve.curve;
			// Uses the same pattern as the other curve getters: reference push and no write-back.
			ToLua.PushObject(L, curve);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curve on a nil value");
		}
	}

	/// <summary>
	/// Setters push nothing and return 0. They all follow the same sequence: unbox slot 1, check
	/// the new value in slot 2, assign it to the copy, then call SetBack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_mode_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// CheckObject raises a Lua error if slot 2 is not a ParticleSystemCurveMode.
			UnityEngine.ParticleSystemCurveMode mode = (UnityEngine.ParticleSystemCurveMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCurveMode));
			o_w_mode_eModes.mode = mode;
			// Without this write-back the assignment would change only the local copy, and the
			// struct seen from Lua would stay unchanged.
			ToLua.SetBack(L, 1, o_w_mode_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curveMultiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_curveMultiplier_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// luaL_checknumber raises a Lua error when the assigned value is not a number, before
			// the struct is touched.
			float curveMultiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			o_w_curveMultiplier_eModes.curveMultiplier = curveMultiplier;
			ToLua.SetBack(L, 1, o_w_curveMultiplier_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curveMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_curveMax_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// A value that is not an AnimationCurve is rejected here, before the struct is
			// modified.
			UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
			o_w_curveMax_eModes.curveMax = animationCurve;
			// The curve reference is stored in the copy, so the copy must be written back for Lua
			// to see it.
			ToLua.SetBack(L, 1, o_w_curveMax_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curveMin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_curveMin_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
			o_w_curveMin_eModes.curveMin = animationCurve;
			// Writes the changed copy back into slot 1, as every setter does.
			ToLua.SetBack(L, 1, o_w_curveMin_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curveMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_constantMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_constantMax_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			float constantMax = (float)LuaDLL.luaL_checknumber(L, 2);
			o_w_constantMax_eModes.constantMax = constantMax;
			// Writes the changed copy back so the assignment reaches the Lua-held struct.
			ToLua.SetBack(L, 1, o_w_constantMax_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constantMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_constantMin(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_constantMin_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			float constantMin = (float)LuaDLL.luaL_checknumber(L, 2);
			o_w_constantMin_eModes.constantMin = constantMin;
			// Writes the changed copy back; skipping this would silently drop the assignment.
			ToLua.SetBack(L, 1, o_w_constantMin_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constantMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_constant(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_constant_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			// A non-number assigned to this field raises a Lua error through luaL_checknumber.
			float constant = (float)LuaDLL.luaL_checknumber(L, 2);
			o_w_constant_eModes.constant = constant;
			ToLua.SetBack(L, 1, o_w_constant_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constant on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curve(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.MinMaxCurve o_w_curve_eModes = (UnityEngine.ParticleSystem.MinMaxCurve)obj;
			UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
			o_w_curve_eModes.curve = animationCurve;
			// Writes the changed copy back so that Lua sees the new curve reference.
			ToLua.SetBack(L, 1, o_w_curve_eModes);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index curve on a nil value");
		}
	}
}
