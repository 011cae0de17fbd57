/// <summary>
/// Exposes Unity's ParticleSystem.EmitParams struct to Lua. Register binds Lua names to the static
/// callbacks below, and each callback reads its arguments from the Lua stack, works on a C# value
/// and pushes any results back. EmitParams is a value type, so every callback that changes it works
/// on an unboxed copy and then hands that copy to SetBack, which makes the value in stack slot 1
/// show the change. Getters return one Lua value, while setters and Reset calls return none. Every
/// exception is caught and passed to toluaL_exception, whose result the callback returns.
/// </summary>
public class UnityEngine_ParticleSystem_EmitParamsWrap
{
	/// <summary>
	/// The order matters here. BeginClass opens the class for EmitParams, each RegFunction and
	/// RegVar call adds a member to that open class, and EndClass closes it, so any new member must
	/// be registered between those two calls.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.EmitParams), null, null);
		L.RegFunction("ResetPosition", ResetPosition);
		L.RegFunction("ResetVelocity", ResetVelocity);
		L.RegFunction("ResetAxisOfRotation", ResetAxisOfRotation);
		L.RegFunction("ResetRotation", ResetRotation);
		L.RegFunction("ResetAngularVelocity", ResetAngularVelocity);
		L.RegFunction("ResetStartSize", ResetStartSize);
		L.RegFunction("ResetStartColor", ResetStartColor);
		L.RegFunction("ResetRandomSeed", ResetRandomSeed);
		L.RegFunction("ResetStartLifetime", ResetStartLifetime);
		L.RegFunction("ResetMeshIndex", ResetMeshIndex);
		// New is backed by the creator callback below, which ignores its arguments and yields a
		// default-initialized struct.
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_EmitParams);
		// tostring on an instance goes through the shared op_ToString helper rather than a method
		// of this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar binds a Lua field name to a getter and a setter callback, so reading the
		// field and assigning to it both land in this class.
		L.RegVar("particle", get_particle, set_particle);
		L.RegVar("position", get_position, set_position);
		L.RegVar("applyShapeToPosition", get_applyShapeToPosition, set_applyShapeToPosition);
		L.RegVar("velocity", get_velocity, set_velocity);
		L.RegVar("startLifetime", get_startLifetime, set_startLifetime);
		L.RegVar("startSize", get_startSize, set_startSize);
		L.RegVar("startSize3D", get_startSize3D, set_startSize3D);
		L.RegVar("axisOfRotation", get_axisOfRotation, set_axisOfRotation);
		L.RegVar("rotation", get_rotation, set_rotation);
		L.RegVar("rotation3D", get_rotation3D, set_rotation3D);
		L.RegVar("angularVelocity", get_angularVelocity, set_angularVelocity);
		L.RegVar("angularVelocity3D", get_angularVelocity3D, set_angularVelocity3D);
		L.RegVar("startColor", get_startColor, set_startColor);
		L.RegVar("randomSeed", get_randomSeed, set_randomSeed);
		// meshIndex has no getter, so only assignment from Lua is wired up, through set_meshIndex.
		L.RegVar("meshIndex", null, set_meshIndex);
		L.EndClass();
	}

	/// <summary>
	/// Builds the value with default(EmitParams), so every backing field starts as zero, false or
	/// null. Unlike the Reset callbacks, it does not check the argument count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_EmitParams(System.IntPtr L)
	{
		LuaInterface.ToLua.PushValue(L, default(UnityEngine.ParticleSystem.EmitParams));
		// Returning 1 tells Lua that one value, the new struct, is on the stack as the call's
		// result.
		return 1;
	}

	/// <summary>
	/// Called from Lua in method form, for example p:ResetPosition(), which passes the struct
	/// itself as argument 1. CheckArgsCount(L, 1) rejects any other argument count before anything
	/// changes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject makes sure slot 1 holds an EmitParams, and the cast then unboxes it. In
			// C# that yields a copy, not a reference to the value Lua holds.
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			// This only changes the local copy.
			obj.ResetPosition();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			// Without SetBack the reset would be lost, because the Lua-side value never sees
			// changes made to the unboxed copy.
			LuaInterface.ToLua.SetBack(L, 1, o);
			// No Lua results are returned. The effect is visible only through the updated value in
			// slot 1.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception, including a failed count or type check, goes to toluaL_exception, and
			// its return value becomes this callback's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same copy, mutate and write-back pattern as ResetPosition. Only the reset call on the copy
	/// differs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetVelocity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetVelocity();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A call with an extra argument, such as p:ResetAxisOfRotation(1), fails the count check and
	/// leaves the struct unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetAxisOfRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetAxisOfRotation();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			// Writing back is needed here too. Dropping SetBack would turn this call into a silent
			// no-op from Lua's side.
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same steps as the other Reset callbacks: check one argument, unbox a copy,
	/// reset, write back, return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetRotation();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The pattern is unchanged, and only ResetAngularVelocity is called on the copy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetAngularVelocity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetAngularVelocity();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one argument, the struct, is required, and it must pass the EmitParams type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetStartSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetStartSize();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resets the copy's start color and then puts it back into slot 1 so Lua sees the change.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetStartColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetStartColor();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The seed reset is applied to the unboxed copy, so the SetBack below is what makes it take
	/// effect for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetRandomSeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetRandomSeed();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern as the other Reset callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetStartLifetime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetStartLifetime();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua cannot read meshIndex, but it can still reset it through this callback, using the same
	/// copy-and-write-back steps.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetMeshIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmitParams));
			obj.ResetMeshIndex();
			UnityEngine.ParticleSystem.EmitParams o = obj;
			LuaInterface.ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads slot 1 with ToObject, which does no type check. o is declared outside the try block so
	/// the catch can pass it to toluaL_exception with the field-specific message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_particle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// This is an unboxing cast. A null o throws NullReferenceException, and an object of
			// another type throws InvalidCastException; both end up in the catch below.
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.ParticleSystem.Particle ret = obj.particle;
			// Particle is a struct, so Lua receives its own copy. Changing that copy does not
			// affect this EmitParams unless it is assigned back through set_particle.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names the field that was being read, so a Lua error points at the
			// particle access.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index particle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Like the other getters, this reads the struct without writing anything back, because
			// reading changes nothing.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.position;
			// Vector3 results go through the ToLua.Push overload, while the struct-typed Particle
			// and Color32 use PushValue.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_applyShapeToPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			bool ret = obj.applyShapeToPosition;
			// Pushed as a Lua boolean, so Lua sees true or false rather than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applyShapeToPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_velocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.velocity;
			// Returns the copy's velocity as a Vector3 through the same Push path as position.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index velocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startLifetime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			float ret = obj.startLifetime;
			// The float widens exactly to the double that lua_pushnumber takes. For example, 1.5f
			// reads back as 1.5, while 0.1f reads back as 0.100000001490116…, because 0.1 has no
			// exact float form.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startLifetime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			float ret = obj.startSize;
			// Same exact float-to-double widening as startLifetime.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startSize3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.startSize3D;
			// The 3D size is a Vector3 and is pushed through the same Push overload as position.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startSize3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_axisOfRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.axisOfRotation;
			// Returned the same way as the other Vector3 fields.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index axisOfRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			float ret = obj.rotation;
			// The rotation is a float, pushed as a Lua number with the same exact widening as the
			// other float fields.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.rotation3D;
			// Returned through the Vector3 Push path.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_angularVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			float ret = obj.angularVelocity;
			// A float value, pushed as a number with exact widening.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index angularVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_angularVelocity3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Vector3 ret = obj.angularVelocity3D;
			// Returned through the Vector3 Push path like the other 3D fields.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index angularVelocity3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			UnityEngine.Color32 ret = obj.startColor;
			// Color32 is a struct and is pushed by value, so edits on the Lua side need
			// set_startColor to reach the struct.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_randomSeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			uint ret = obj.randomSeed;
			// Every uint fits exactly in a double, since 4294967295 is below 2^53, so any seed
			// reaches Lua unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index randomSeed on a nil value");
		}
	}

	/// <summary>
	/// Runs for an assignment such as p.particle = v, with the struct in slot 1 and the new value
	/// in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_particle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// StackTraits<Particle>.Check validates slot 2 and converts it, so a value of the
			// wrong type throws before the copy is changed.
			UnityEngine.ParticleSystem.Particle arg0 = (UnityEngine.ParticleSystem.Particle)LuaInterface.StackTraits<UnityEngine.ParticleSystem.Particle>.Check(L, 2);
			obj.particle = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			// The assignment above only changed the local copy. SetBack is what stores it back in
			// slot 1.
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			// o is still null if ToObject returned null, and it is passed to the handler together
			// with the field-specific message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index particle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// ToVector3 reads the new vector from slot 2.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_applyShapeToPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// luaL_checkboolean expects a boolean in slot 2, so a number such as 1 is not taken as
			// true here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.applyShapeToPosition = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			// Stores the changed copy back in slot 1. Without this, the new flag would be lost.
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index applyShapeToPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_velocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Reads slot 2 as a Vector3 and then uses the same write-back as set_position.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.velocity = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index velocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startLifetime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Lua numbers are doubles, and this cast narrows them to float. For example, 0.1 is
			// stored as 0.100000001490116…, so get_startLifetime does not return exactly 0.1.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startLifetime = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startLifetime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// The same narrowing applies here. A double beyond float range, such as 1e40, becomes
			// infinity after the cast.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startSize = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startSize3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Takes the new 3D size from slot 2 as a Vector3.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.startSize3D = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startSize3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_axisOfRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Reads the axis from slot 2. The value is stored as given.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.axisOfRotation = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index axisOfRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// The double-to-float narrowing applies to the rotation as well.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rotation = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotation3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// The Vector3 from slot 2 replaces the copy's 3D rotation before the write-back.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.rotation3D = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_angularVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// The number is narrowed to float like the other float setters.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.angularVelocity = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index angularVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_angularVelocity3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Reads slot 2 as a Vector3, assigns it to the copy, then writes the copy back.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.angularVelocity3D = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index angularVelocity3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// StackTraits<Color32>.Check validates and converts slot 2 before the copy is touched.
			UnityEngine.Color32 arg0 = (UnityEngine.Color32)LuaInterface.StackTraits<UnityEngine.Color32>.Check(L, 2);
			obj.startColor = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_randomSeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Casting to uint truncates any fraction, so 7.9 becomes 7. In the default unchecked
			// context, C# leaves the result unspecified for negative or too-large numbers.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.randomSeed = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index randomSeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_meshIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmitParams obj = (UnityEngine.ParticleSystem.EmitParams)o;
			// Casting to int truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.meshIndex = arg0;
			UnityEngine.ParticleSystem.EmitParams o1 = obj;
			// The write-back is still needed, even though Lua cannot read meshIndex:
			// ResetMeshIndex and later emits depend on the stored value.
			LuaInterface.ToLua.SetBack(L, 1, o1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index meshIndex on a nil value");
		}
	}
}
