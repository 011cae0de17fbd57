/*
 * Binds the audio manager's singleton accessor, its three play methods, its background AudioSource
 * getter and three properties into a Lua class that inherits MonoBehaviour's bindings. Each method
 * checks for an exact stack size, where slot 1 holds the instance for colon calls, then reads the
 * typed arguments and forwards them. The property accessors skip the count check and read self
 * without a type check. A null instance is reported with a property-specific nil-index message,
 * and gameobject has no setter, so Lua can only read it.
 */
using System;
using System;
using Object = UnityEngine.Object;

/// <summary>
/// Exposes ElteZo.AudioManager to Lua. Every callback returns how many values it left on the Lua
/// stack, and exceptions are converted to Lua errors instead of escaping into native code.
/// </summary>
public class ElteZo_AudioManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration below must sit between BeginClass and EndClass. Passing MonoBehaviour
		// as the base lets the class chain to that type's bindings.
		L.BeginClass(typeof(ElteZo.AudioManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(GetInstance));
		L.RegFunction("PlayBgMusic", new LuaInterface.LuaCSFunction(PlayBgMusic));
		L.RegFunction("PlayClickSound", new LuaInterface.LuaCSFunction(PlayClickSound));
		L.RegFunction("PlayNormalSound", new LuaInterface.LuaCSFunction(PlayNormalSound));
		L.RegFunction("GetBgAudioSource", new LuaInterface.LuaCSFunction(GetBgAudioSource));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The null setter makes gameobject read-only from Lua.
		L.RegVar("gameobject", new LuaInterface.LuaCSFunction(get_gameobject), null);
		L.RegVar("BgMusicVolume", new LuaInterface.LuaCSFunction(get_BgMusicVolume), new LuaInterface.LuaCSFunction(set_BgMusicVolume));
		L.RegVar("SoundVolume", new LuaInterface.LuaCSFunction(get_SoundVolume), new LuaInterface.LuaCSFunction(set_SoundVolume));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Zero arguments means Lua must call AudioManager.GetInstance() with a dot, because a
			// colon call would push self and fail this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ElteZo.AudioManager obj = ElteZo.AudioManager.GetInstance();
			LuaInterface.ToLua.Push(L, obj);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBgMusic(IntPtr L)
	{
		try
		{
			// Two slots are expected, the instance and the clip name, as in mgr:PlayBgMusic(name).
			// CheckObject raises a Lua error if slot 1 is not an AudioManager.
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			ElteZo.AudioManager obj = (ElteZo.AudioManager)LuaInterface.ToLua.CheckObject<ElteZo.AudioManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayBgMusic(arg0);

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayClickSound(IntPtr L)
	{
		try
		{
			// Only the instance itself is expected, as in mgr:PlayClickSound().
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			ElteZo.AudioManager obj = (ElteZo.AudioManager)LuaInterface.ToLua.CheckObject<ElteZo.AudioManager>(L, 1);
			obj.PlayClickSound();

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayNormalSound(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			ElteZo.AudioManager obj = (ElteZo.AudioManager)LuaInterface.ToLua.CheckObject<ElteZo.AudioManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayNormalSound(arg0);

			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBgAudioSource(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			ElteZo.AudioManager obj = (ElteZo.AudioManager)LuaInterface.ToLua.CheckObject<ElteZo.AudioManager>(L, 1);
			UnityEngine.AudioSource o = obj.GetBgAudioSource();
			LuaInterface.ToLua.PushSealed(L, o);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// Neither operand is type-checked here, so a value that is not a UnityEngine.Object
			// fails the cast and becomes a Lua error through the catch.
			Object arg0 = (Object)LuaInterface.ToLua.ToObject(L, 1);
			Object arg1 = (Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded equality, so a destroyed object compares
			// equal to nil instead of being compared by reference alone.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);

			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameobject(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass along whether self resolved to
		// null.
		object o = null;

		try
		{
			// There is no argument-count or type check. If slot 1 is nil, obj is null and the
			// member access below throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.AudioManager obj = (ElteZo.AudioManager)o;
			UnityEngine.GameObject ret = obj.gameobject;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passing o and this message lets the error name gameobject when self was nil, instead
			// of showing only the raw exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameobject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BgMusicVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.AudioManager obj = (ElteZo.AudioManager)o;
			float ret = obj.BgMusicVolume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BgMusicVolume on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SoundVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.AudioManager obj = (ElteZo.AudioManager)o;
			float ret = obj.SoundVolume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoundVolume on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_BgMusicVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.AudioManager obj = (ElteZo.AudioManager)o;
			// Slot 2 holds the assigned value. luaL_checknumber rejects non-numbers, and the
			// double is narrowed to float, so 0.1 is stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BgMusicVolume = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The getter uses the same message, so a failed read and a failed write of
			// BgMusicVolume on nil report identical text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BgMusicVolume on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SoundVolume(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.AudioManager obj = (ElteZo.AudioManager)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The narrowing is the same as for BgMusicVolume: 0.75 survives exactly, while 0.1
			// becomes about 0.1000000015.
			obj.SoundVolume = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoundVolume on a nil value");
		}
	}
}
