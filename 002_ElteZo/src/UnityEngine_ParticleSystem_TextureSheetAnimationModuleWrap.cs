/// <summary>
/// Exposes Unity's particle texture-sheet animation module to Lua through ToLua. Register builds a
/// Lua class table from a constructor, a tostring hook, sprite-list methods and getter/setter
/// pairs. Each callback then reads its arguments from the Lua stack, calls the module and pushes
/// any results back. Because the module is a struct, every mutating callback works on an unboxed
/// copy and writes that copy back into argument 1 with SetBack. Exceptions in every callback except
/// the constructor are caught and turned into Lua errors, so none escape into native code.
/// </summary>
public class UnityEngine_ParticleSystem_TextureSheetAnimationModuleWrap
{
	/// <summary>
	/// Must run against the LuaState before any script uses the class. Every RegFunction and RegVar
	/// call has to stay between BeginClass and EndClass, because those two calls open and close the
	/// class table the registrations go into.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The null second argument registers no base type, so this class table inherits nothing
		// from another wrapped class.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.TextureSheetAnimationModule), null);
		L.RegFunction("AddSprite", AddSprite);
		L.RegFunction("RemoveSprite", RemoveSprite);
		L.RegFunction("SetSprite", SetSprite);
		L.RegFunction("GetSprite", GetSprite);
		// Scripts call New with no arguments to get a default-constructed module value; the
		// callback never reads the stack, so any arguments passed are ignored.
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_TextureSheetAnimationModule);
		// Routes Lua's tostring on this value through ToLua's generic conversion.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar binds a Lua field to a getter and a setter. Reading m.enabled in Lua calls
		// get_enabled, and assigning m.enabled calls set_enabled.
		L.RegVar("enabled", get_enabled, set_enabled);
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("timeMode", get_timeMode, set_timeMode);
		L.RegVar("fps", get_fps, set_fps);
		L.RegVar("numTilesX", get_numTilesX, set_numTilesX);
		L.RegVar("numTilesY", get_numTilesY, set_numTilesY);
		L.RegVar("animation", get_animation, set_animation);
		L.RegVar("rowMode", get_rowMode, set_rowMode);
		L.RegVar("frameOverTime", get_frameOverTime, set_frameOverTime);
		L.RegVar("frameOverTimeMultiplier", get_frameOverTimeMultiplier, set_frameOverTimeMultiplier);
		L.RegVar("startFrame", get_startFrame, set_startFrame);
		L.RegVar("startFrameMultiplier", get_startFrameMultiplier, set_startFrameMultiplier);
		L.RegVar("cycleCount", get_cycleCount, set_cycleCount);
		L.RegVar("rowIndex", get_rowIndex, set_rowIndex);
		L.RegVar("uvChannelMask", get_uvChannelMask, set_uvChannelMask);
		// The setter is null, so spriteCount can only be read from Lua; the list it counts is
		// changed through AddSprite and RemoveSprite.
		L.RegVar("spriteCount", get_spriteCount, null);
		L.RegVar("speedRange", get_speedRange, set_speedRange);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to Lua as a native C callback, which AOT
	/// platforms require. Unlike the other callbacks, it has no try/catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_TextureSheetAnimationModule(System.IntPtr L)
	{
		// PushValue puts the struct on the stack by value, and returning 1 tells Lua that exactly
		// one result is there.
		LuaInterface.ToLua.PushValue(L, new UnityEngine.ParticleSystem.TextureSheetAnimationModule());
		return 1;
	}

	/// <summary>
	/// Expects a colon call, m:AddSprite(sprite): slot 1 holds the module and slot 2 the Sprite. It
	/// returns 0 because the Unity method is void.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddSprite(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, so m:AddSprite() or a call with an extra
			// argument raises an error before the module is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies the type in slot 1. The property accessors below skip that
			// check and rely on the cast instead.
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TextureSheetAnimationModule));
			UnityEngine.Sprite a1 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.AddSprite(a1);
			// The method ran on an unboxed copy of the struct, so SetBack stores that copy into
			// slot 1 to keep the Lua value in step with it.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error, and its return value
			// becomes this callback's return to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as m:RemoveSprite(index). It takes the module and a numeric index and returns no
	/// results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TextureSheetAnimationModule));
			// Lua numbers arrive as double, and the cast truncates them toward zero. For example,
			// 2.9 selects index 2 and -0.5 selects 0.
			int a1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveSprite(a1);
			// Writes the modified copy back so later reads through the same Lua value see the
			// shortened list.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as m:SetSprite(index, sprite), so three stack values are needed: the module, an index
	/// and a Sprite.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TextureSheetAnimationModule));
			// Same truncation as RemoveSprite: an index of 1.99 becomes 1.
			int a1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Sprite a2 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Sprite));
			obj.SetSprite(a1, a2);
			// SetBack stores the copy whose slot was replaced back into argument 1.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Called as m:GetSprite(index). It returns one result, the Sprite stored at that index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TextureSheetAnimationModule));
			// A fractional index is truncated, so 0.7 reads the sprite at index 0.
			int a1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Sprite o = obj.GetSprite(a1);
			// The pushed Sprite is the single result counted by the return of 1 below.
			LuaInterface.ToLua.PushSealed(L, o);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters read the receiver with ToObject and a plain cast, with no type check. If slot 1
	/// holds nil, unboxing null into the struct throws, and the catch reports it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L)
	{
		// o is declared outside the try block so the catch can pass it to toluaL_exception. While
		// o is still null, the error carries the nil-index message below.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			bool ret = obj.enabled;
			// The bool becomes a Lua boolean, not a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// The enum goes through ToLua.Push rather than a raw integer push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationMode ret = obj.mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	/// <summary>
	/// Pushes the time-mode enum the same way as get_mode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationTimeMode ret = obj.timeMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeMode on a nil value");
		}
	}

	/// <summary>
	/// The float is widened to double for the Lua number, so the value Lua sees matches the stored
	/// float exactly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fps(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float ret = obj.fps;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fps on a nil value");
		}
	}

	/// <summary>
	/// The tile count is pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_numTilesX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int ret = obj.numTilesX;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index numTilesX on a nil value");
		}
	}

	/// <summary>
	/// The row count is pushed the same way as numTilesX.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_numTilesY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int ret = obj.numTilesY;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index numTilesY on a nil value");
		}
	}

	/// <summary>
	/// Pushes the animation-type enum through ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_animation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationType ret = obj.animation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animation on a nil value");
		}
	}

	/// <summary>
	/// Pushes the row-mode enum through ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rowMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationRowMode ret = obj.rowMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rowMode on a nil value");
		}
	}

	/// <summary>
	/// The property returns a copy of the MinMaxCurve struct, and PushValue pushes that copy.
	/// Editing the returned curve in Lua does not change the module until the curve is assigned
	/// back through set_frameOverTime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_frameOverTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.frameOverTime;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frameOverTime on a nil value");
		}
	}

	/// <summary>
	/// Returns the float multiplier widened to a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_frameOverTimeMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float ret = obj.frameOverTimeMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frameOverTimeMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Like get_frameOverTime, this pushes a copy of the startFrame curve; changes reach the module
	/// only through set_startFrame.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startFrame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.startFrame;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrame on a nil value");
		}
	}

	/// <summary>
	/// Returns the start-frame multiplier as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startFrameMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float ret = obj.startFrameMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrameMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Returns the cycle count as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cycleCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int ret = obj.cycleCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cycleCount on a nil value");
		}
	}

	/// <summary>
	/// Returns the row index as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rowIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int ret = obj.rowIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rowIndex on a nil value");
		}
	}

	/// <summary>
	/// The UV channel flags enum is pushed through ToLua.Push, so combined flag values travel as
	/// one enum value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_uvChannelMask(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.Rendering.UVChannelFlags ret = obj.uvChannelMask;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uvChannelMask on a nil value");
		}
	}

	/// <summary>
	/// Serves the read-only spriteCount field; no matching setter exists.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_spriteCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int ret = obj.spriteCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteCount on a nil value");
		}
	}

	/// <summary>
	/// The Vector2 is pushed through ToLua.Push as a single value holding both components.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speedRange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.Vector2 ret = obj.speedRange;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speedRange on a nil value");
		}
	}

	/// <summary>
	/// Setters follow one pattern: unbox the receiver from slot 1, check the new value in slot 2,
	/// assign it, write the copy back with SetBack, and return 0 results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			// The value must be a Lua boolean; the check raises an error for other types instead
			// of coercing them.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// Without this write-back, the assignment would land only on the local copy and the
			// Lua value would keep its old setting.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// CheckObject requires slot 2 to hold a value of the enum type and casts it back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationMode arg0 = (UnityEngine.ParticleSystemAnimationMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemAnimationMode));
			obj.mode = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	/// <summary>
	/// Same enum check as set_mode, applied to the time-mode type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationTimeMode arg0 = (UnityEngine.ParticleSystemAnimationTimeMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemAnimationTimeMode));
			obj.timeMode = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeMode on a nil value");
		}
	}

	/// <summary>
	/// The Lua double is narrowed to float, so a value that float cannot represent exactly is
	/// rounded to the nearest float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fps(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fps = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fps on a nil value");
		}
	}

	/// <summary>
	/// The cast truncates fractional tile counts toward zero, so 4.7 stores 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_numTilesX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.numTilesX = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index numTilesX on a nil value");
		}
	}

	/// <summary>
	/// Applies the same truncation as set_numTilesX; 3.2 stores 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_numTilesY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.numTilesY = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index numTilesY on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must hold the animation-type enum, checked through CheckObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_animation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationType arg0 = (UnityEngine.ParticleSystemAnimationType)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemAnimationType));
			obj.animation = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animation on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must hold the row-mode enum, checked through CheckObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rowMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystemAnimationRowMode arg0 = (UnityEngine.ParticleSystemAnimationRowMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemAnimationRowMode));
			obj.rowMode = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rowMode on a nil value");
		}
	}

	/// <summary>
	/// StackTraits&lt;MinMaxCurve&gt;.Check reads and validates the curve struct from slot 2 before
	/// the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_frameOverTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.frameOverTime = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frameOverTime on a nil value");
		}
	}

	/// <summary>
	/// The multiplier is narrowed from double to float before it is stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_frameOverTimeMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.frameOverTimeMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frameOverTimeMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Reads the start-frame curve through the same StackTraits check as set_frameOverTime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startFrame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.startFrame = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrame on a nil value");
		}
	}

	/// <summary>
	/// Narrows the double to float, then writes the module copy back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startFrameMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startFrameMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrameMultiplier on a nil value");
		}
	}

	/// <summary>
	/// A fractional cycle count is truncated, so 2.5 stores 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cycleCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.cycleCount = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cycleCount on a nil value");
		}
	}

	/// <summary>
	/// A fractional row index is truncated toward zero before it is assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rowIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rowIndex = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rowIndex on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must hold the UV flags enum, checked through CheckObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_uvChannelMask(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.Rendering.UVChannelFlags arg0 = (UnityEngine.Rendering.UVChannelFlags)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.UVChannelFlags));
			obj.uvChannelMask = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uvChannelMask on a nil value");
		}
	}

	/// <summary>
	/// Reads slot 2 with ToVector2 rather than a CheckObject call, then assigns it and writes the
	/// copy back like the other setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speedRange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TextureSheetAnimationModule obj = (UnityEngine.ParticleSystem.TextureSheetAnimationModule)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.speedRange = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speedRange on a nil value");
		}
	}
}
