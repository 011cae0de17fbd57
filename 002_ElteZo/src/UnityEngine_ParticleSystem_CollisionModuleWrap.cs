/*
 * Exposes Unity's particle-system collision module to Lua scripts through the ToLua binding layer.
 * Register declares the module type as a Lua class and attaches two methods, a constructor, a
 * string conversion and one getter/setter pair per property. Each callback reads its receiver from
 * Lua stack slot 1 and its argument, if there is one, from slot 2. It then pushes any result and
 * returns how many values it pushed. The module is a value type, so every callback that changes it
 * writes the changed copy back into slot 1 with ToLua.SetBack; without that step the Lua-side
 * value would keep its old state.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_CollisionModuleWrap
{
	/// <summary>
	/// Builds the Lua class table for the module. BeginClass opens it with no base type, each
	/// RegFunction binds a callable name, each RegVar binds a property name to its getter and
	/// setter, and EndClass closes it. Every registration must sit between the BeginClass and
	/// EndClass calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.CollisionModule), null);
		L.RegFunction("SetPlane", SetPlane);
		L.RegFunction("GetPlane", GetPlane);
		// Scripts call New to get a default-initialized module value. The constructor callback
		// reads no arguments, so any passed are ignored.
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_CollisionModule);
		// Binds the shared ToLua string conversion as the __tostring metamethod, so Lua's tostring
		// and print work on module values.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The quoted names are the keys Lua scripts index. Renaming one breaks every script that
		// uses the old name even though the C# side still compiles.
		L.RegVar("enabled", get_enabled, set_enabled);
		L.RegVar("type", get_type, set_type);
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("dampen", get_dampen, set_dampen);
		L.RegVar("dampenMultiplier", get_dampenMultiplier, set_dampenMultiplier);
		L.RegVar("bounce", get_bounce, set_bounce);
		L.RegVar("bounceMultiplier", get_bounceMultiplier, set_bounceMultiplier);
		L.RegVar("lifetimeLoss", get_lifetimeLoss, set_lifetimeLoss);
		L.RegVar("lifetimeLossMultiplier", get_lifetimeLossMultiplier, set_lifetimeLossMultiplier);
		L.RegVar("minKillSpeed", get_minKillSpeed, set_minKillSpeed);
		L.RegVar("maxKillSpeed", get_maxKillSpeed, set_maxKillSpeed);
		L.RegVar("collidesWith", get_collidesWith, set_collidesWith);
		L.RegVar("enableDynamicColliders", get_enableDynamicColliders, set_enableDynamicColliders);
		L.RegVar("maxCollisionShapes", get_maxCollisionShapes, set_maxCollisionShapes);
		L.RegVar("quality", get_quality, set_quality);
		L.RegVar("voxelSize", get_voxelSize, set_voxelSize);
		L.RegVar("radiusScale", get_radiusScale, set_radiusScale);
		L.RegVar("sendCollisionMessages", get_sendCollisionMessages, set_sendCollisionMessages);
		L.RegVar("colliderForce", get_colliderForce, set_colliderForce);
		L.RegVar("multiplyColliderForceByCollisionAngle", get_multiplyColliderForceByCollisionAngle, set_multiplyColliderForceByCollisionAngle);
		L.RegVar("multiplyColliderForceByParticleSpeed", get_multiplyColliderForceByParticleSpeed, set_multiplyColliderForceByParticleSpeed);
		L.RegVar("multiplyColliderForceByParticleSize", get_multiplyColliderForceByParticleSize, set_multiplyColliderForceByParticleSize);
		// The null setter makes maxPlaneCount read-only from Lua. It is the only property
		// registered without a setter.
		L.RegVar("maxPlaneCount", get_maxPlaneCount, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback so it can be handed to the Lua runtime as a
	/// function pointer under ahead-of-time compilation. Every callback below carries the same
	/// attribute for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_CollisionModule(IntPtr L)
	{
		// PushValue is the value-type push, the same one used below for MinMaxCurve results. The
		// return of 1 tells Lua that one result sits on the stack.
		ToLua.PushValue(L, new UnityEngine.ParticleSystem.CollisionModule());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlane(IntPtr L)
	{
		try
		{
			// Expects exactly three stack values: the module as self (a colon call from Lua), the
			// plane index and the Transform. Any other count raises an error, which the catch
			// turns into a Lua error.
			ToLua.CheckArgsCount(L, 3);
			// Unboxing produces a local copy of the struct, so SetPlane changes only obj until the
			// copy is written back below.
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CollisionModule));
			// The cast truncates the Lua number toward zero, so an index of 1.9 becomes 1. The
			// value is passed on unchanged, with no shift between Lua's 1-based habit and a
			// 0-based index.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The checked read requires slot 3 to hold a Transform and fails with an error for any
			// other type.
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 3);
			obj.SetPlane(arg0, arg1);
			// Stores the modified copy back into slot 1. Without this line the plane set here
			// would be lost when obj goes out of scope. The return of 0 means no values are
			// returned to Lua.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			// This two-argument form passes no receiver or message, so the caught exception itself
			// becomes the Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlane(IntPtr L)
	{
		try
		{
			// Expects self and the plane index, two values in total.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CollisionModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Transform o = obj.GetPlane(arg0);
			// Returning 1 hands back the value on top of the stack, which is the Transform pushed
			// here.
			ToLua.Push(L, o);
			// GetPlane does not alter the module, yet the copy is still written back, the same as
			// in every other module callback here.
			ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		// o is declared outside the try block so the catch can pass whatever was read from slot 1
		// to the exception helper. It is still null if the failure happened before or during that
		// read.
		object o = null;

		try
		{
			// ToObject does no type check. Type mismatches surface on the next line: unboxing a
			// null reference throws NullReferenceException, and unboxing another type throws
			// InvalidCastException.
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.enabled;
			// A C# bool maps directly to a Lua boolean.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The property-specific text, together with o, goes to the exception helper. Every
			// getter and setter below repeats this pattern with its own property name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystemCollisionType ret = obj.type;
			// The Push overload is chosen by the static enum type, so Lua receives the enum value
			// rather than a plain number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystemCollisionMode ret = obj.mode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dampen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.dampen;
			// MinMaxCurve is a struct and is pushed by value. Editing the curve in Lua does not
			// change the module until it is assigned back through set_dampen.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dampen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dampenMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.dampenMultiplier;
			// Widening the float to a Lua double is exact, so no precision is lost on this read.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dampenMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.bounce;
			// The bounce curve is returned by value as well. Changes made to it in Lua need an
			// assignment through set_bounce to take effect.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bounce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounceMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.bounceMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bounceMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lifetimeLoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.lifetimeLoss;
			// The lifetime-loss curve follows the same by-value rule and needs set_lifetimeLoss to
			// apply edits.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifetimeLoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lifetimeLossMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.lifetimeLossMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifetimeLossMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minKillSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.minKillSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minKillSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxKillSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.maxKillSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxKillSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_collidesWith(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.LayerMask ret = obj.collidesWith;
			// LayerMask goes through its own push helper rather than the generic object push.
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index collidesWith on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableDynamicColliders(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.enableDynamicColliders;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableDynamicColliders on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxCollisionShapes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			int ret = obj.maxCollisionShapes;
			// The int count is pushed as a Lua integer, not a float number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxCollisionShapes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_quality(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			UnityEngine.ParticleSystemCollisionQuality ret = obj.quality;
			// The quality setting is an enum and uses the same enum push as type and mode.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_voxelSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.voxelSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index voxelSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_radiusScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.radiusScale;
			// The radius scale is returned as a Lua number, with the same exact widening as the
			// other float getters.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sendCollisionMessages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.sendCollisionMessages;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sendCollisionMessages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_colliderForce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float ret = obj.colliderForce;
			// colliderForce is a plain float. Its three related multiply flags are separate
			// boolean properties.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderForce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_multiplyColliderForceByCollisionAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.multiplyColliderForceByCollisionAngle;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByCollisionAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_multiplyColliderForceByParticleSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.multiplyColliderForceByParticleSpeed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByParticleSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_multiplyColliderForceByParticleSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool ret = obj.multiplyColliderForceByParticleSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByParticleSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxPlaneCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			int ret = obj.maxPlaneCount;
			// This value can only be read from Lua because Register gives it no setter.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPlaneCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters use the same receiver read as getters, so a nil or wrongly typed slot 1
			// fails at the cast and reaches the catch with o set.
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// Reads slot 2 through the checking boolean helper rather than converting any Lua
			// value by truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// Without this write-back, assigning enabled from Lua would change only the local copy
			// and have no visible effect.
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// Enum setters fetch slot 2 with a type-checked object read, then unbox it. A value of
			// the wrong enum type fails inside CheckObject.
			UnityEngine.ParticleSystemCollisionType arg0 = (UnityEngine.ParticleSystemCollisionType)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCollisionType));
			obj.type = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The mode setter follows the same type-checked read as set_type.
			UnityEngine.ParticleSystemCollisionMode arg0 = (UnityEngine.ParticleSystemCollisionMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCollisionMode));
			obj.mode = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dampen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// StackTraits is the value-type checker used for the curve struct. It accepts only a
			// value it can convert to MinMaxCurve.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.dampen = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dampen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dampenMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The Lua double is narrowed to float, so 0.1 is stored as the nearest float rather
			// than exactly.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.dampenMultiplier = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dampenMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bounce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The bounce curve is read with the same checker as dampen.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.bounce = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bounce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bounceMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.bounceMultiplier = arg0;
			// The write-back step applies to every setter. Omitting it from one setter makes
			// assignments to that property silently do nothing.
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bounceMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lifetimeLoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The lifetime-loss curve uses the same value-type check as the other curves.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.lifetimeLoss = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifetimeLoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lifetimeLossMultiplier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lifetimeLossMultiplier = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifetimeLossMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minKillSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The minimum kill speed is narrowed from double to float in the same way as the other
			// float setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minKillSpeed = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minKillSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxKillSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// maxKillSpeed is read independently of minKillSpeed, and this wrapper does not check
			// how the two relate.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxKillSpeed = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxKillSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_collidesWith(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The layer mask is taken from slot 2 through ToLayerMask, the counterpart of the
			// PushLayerMask used by the getter.
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			obj.collidesWith = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index collidesWith on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableDynamicColliders(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableDynamicColliders = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableDynamicColliders on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxCollisionShapes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The cast truncates toward zero, so assigning 3.9 from Lua stores 3 and -3.9 stores
			// -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxCollisionShapes = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxCollisionShapes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_quality(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The quality enum is read with the same type-checked pattern as type and mode.
			UnityEngine.ParticleSystemCollisionQuality arg0 = (UnityEngine.ParticleSystemCollisionQuality)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCollisionQuality));
			obj.quality = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index quality on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_voxelSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// voxelSize gets the same double-to-float narrowing as the other float setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.voxelSize = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index voxelSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_radiusScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// radiusScale is narrowed to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.radiusScale = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sendCollisionMessages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// sendCollisionMessages is read through the checking boolean helper, like every
			// boolean setter here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.sendCollisionMessages = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sendCollisionMessages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_colliderForce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// colliderForce is a single float, unlike the curve-based dampen, bounce and
			// lifetimeLoss.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.colliderForce = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderForce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_multiplyColliderForceByCollisionAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// This flag is stored independently of the other two multiply flags. Each has its own
			// getter and setter.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.multiplyColliderForceByCollisionAngle = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByCollisionAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_multiplyColliderForceByParticleSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The particle-speed flag follows the same boolean read and write-back sequence.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.multiplyColliderForceByParticleSpeed = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByParticleSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_multiplyColliderForceByParticleSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CollisionModule obj = (UnityEngine.ParticleSystem.CollisionModule)o;
			// The last setter repeats the pattern: read receiver, read the checked boolean, assign
			// it to the copy, then write the copy back to slot 1.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.multiplyColliderForceByParticleSize = arg0;
			ToLua.SetBack(L, 1, (object)obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index multiplyColliderForceByParticleSize on a nil value");
		}
	}
}
