/// <summary>
/// Exposes the fields of TweenBlender.BlenderPlayParam to Lua scripts through the LuaInterface
/// binding. Register must be run against a LuaState to install, inside one BeginClass/EndClass
/// pair, a New function, a __tostring metamethod and a getter/setter pair for each of the eleven
/// fields. Every accessor receives the raw Lua state pointer, reads the receiver from stack slot 1
/// and returns how many values it left on the Lua stack. Setters read the new value from slot 2,
/// assign it to the local obj and store obj back into slot 1 with SetBack. Any exception becomes a
/// Lua error whose message names the field.
/// </summary>
public class TweenBlender_BlenderPlayParamWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call below attaches to the class table opened here, so they
		// must stay between this call and EndClass.
		L.BeginClass(typeof(TweenBlender.BlenderPlayParam), null, null);
		// New ignores any arguments passed from Lua and always yields default(BlenderPlayParam).
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateTweenBlender_BlenderPlayParam));
		// __tostring is routed to the shared ToLua.op_ToString, so tostring(param) in Lua formats
		// the value on the C# side.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar binds one Lua field name to a getter and setter pair: reading param.position
		// from Lua calls get_position, and assigning to it calls set_position.
		L.RegVar("position", new LuaInterface.LuaCSFunction(get_position), new LuaInterface.LuaCSFunction(set_position));
		L.RegVar("positionFlag", new LuaInterface.LuaCSFunction(get_positionFlag), new LuaInterface.LuaCSFunction(set_positionFlag));
		L.RegVar("rotation", new LuaInterface.LuaCSFunction(get_rotation), new LuaInterface.LuaCSFunction(set_rotation));
		L.RegVar("rotationFlag", new LuaInterface.LuaCSFunction(get_rotationFlag), new LuaInterface.LuaCSFunction(set_rotationFlag));
		L.RegVar("scale", new LuaInterface.LuaCSFunction(get_scale), new LuaInterface.LuaCSFunction(set_scale));
		L.RegVar("scaleFlag", new LuaInterface.LuaCSFunction(get_scaleFlag), new LuaInterface.LuaCSFunction(set_scaleFlag));
		// The three callback fields take Lua functions, which the setters turn into System.Action
		// or System.Action<float> delegates.
		L.RegVar("blendStartCallback", new LuaInterface.LuaCSFunction(get_blendStartCallback), new LuaInterface.LuaCSFunction(set_blendStartCallback));
		L.RegVar("blendEndCallback", new LuaInterface.LuaCSFunction(get_blendEndCallback), new LuaInterface.LuaCSFunction(set_blendEndCallback));
		L.RegVar("callback", new LuaInterface.LuaCSFunction(get_callback), new LuaInterface.LuaCSFunction(set_callback));
		L.RegVar("immediateMode", new LuaInterface.LuaCSFunction(get_immediateMode), new LuaInterface.LuaCSFunction(set_immediateMode));
		// speed is a float in C# but a double-precision number in Lua, so values change precision
		// crossing the boundary; see get_speed and set_speed.
		L.RegVar("speed", new LuaInterface.LuaCSFunction(get_speed), new LuaInterface.LuaCSFunction(set_speed));
		// EndClass closes the class table; any registration after this point would not attach to
		// BlenderPlayParam.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which is how each
	/// LuaCSFunction here is invoked.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTweenBlender_BlenderPlayParam(System.IntPtr L)
	{
		// Exactly one value is pushed, so the method returns 1 as its result count.
		LuaInterface.ToLua.PushValue(L, default(TweenBlender.BlenderPlayParam));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception; it is still
		// null there if ToObject itself threw.
		object o = null;

		try
		{
			// Slot 1 holds the receiver: for param.position in Lua it is param itself.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast throws when slot 1 is nil or holds another type, and the catch turns that
			// into the nil-index error below.
			UnityEngine.Vector3 ret = ((TweenBlender.BlenderPlayParam)o).position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception raises the Lua error, using o and the message to describe what
			// failed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_positionFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((TweenBlender.BlenderPlayParam)o).positionFlag;
			// Bool fields go out through lua_pushboolean as real Lua booleans rather than as boxed
			// objects.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index positionFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Quaternion ret = ((TweenBlender.BlenderPlayParam)o).rotation;
			// Quaternion has its own Push overload, so Lua receives a quaternion value, not an
			// opaque object.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotationFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((TweenBlender.BlenderPlayParam)o).rotationFlag;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((TweenBlender.BlenderPlayParam)o).scale;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((TweenBlender.BlenderPlayParam)o).scaleFlag;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_blendStartCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Action<float> ret = ((TweenBlender.BlenderPlayParam)o).blendStartCallback;
			// The stored delegate is pushed back to Lua, so a script can read a callback it set
			// earlier.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendStartCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_blendEndCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Action ret = ((TweenBlender.BlenderPlayParam)o).blendEndCallback;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendEndCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Action ret = ((TweenBlender.BlenderPlayParam)o).callback;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index callback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_immediateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((TweenBlender.BlenderPlayParam)o).immediateMode;
			// immediateMode is pushed the same way as the other flags.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index immediateMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((TweenBlender.BlenderPlayParam)o).speed;
			// The float is widened to a Lua double; a speed set to 0.1 is read back as
			// 0.10000000149011612 because only the float's precision was kept.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// obj is the local value taken from slot 1; assigning to its field alone does not
			// reach the Lua-side value.
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// Slot 2 holds the right-hand side of the Lua assignment param.position = v.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			// SetBack writes the modified obj into slot 1 so the Lua-side value reflects the new
			// field; without it the assignment would appear to do nothing.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_positionFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// luaL_checkboolean reads slot 2 as a boolean; a wrong type raises a Lua error before
			// the field is touched.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.positionFlag = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index positionFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// ToQuaternion reads the Lua quaternion at slot 2 into a UnityEngine.Quaternion.
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 2);
			obj.rotation = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotationFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.rotationFlag = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// Like set_position, scale is read from slot 2 with ToVector3.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.scale = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.scaleFlag = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_blendStartCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// CheckDelegate converts the value at slot 2 into an Action<float>; the cast only
			// fixes the static type of its result.
			System.Action<float> arg0 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
			obj.blendStartCallback = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendStartCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_blendEndCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// blendEndCallback takes a parameterless Action, unlike blendStartCallback, so a
			// different delegate type is requested.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.blendEndCallback = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendEndCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// callback uses the same Action conversion as blendEndCallback but is stored in its
			// own field.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.callback = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index callback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_immediateMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// Same boolean check as the other flag setters; the field keeps its old value if this
			// throws.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.immediateMode = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index immediateMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBlender.BlenderPlayParam obj = (TweenBlender.BlenderPlayParam)o;
			// luaL_checknumber returns a double that is narrowed to float; for example, 0.1
			// becomes 0.1f and reads back slightly larger, and a non-number argument raises a Lua
			// error.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			// As in every setter, the write-back happens only after the field assignment succeeds.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}
}
