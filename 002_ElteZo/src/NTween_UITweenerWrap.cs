/*
 * Exposes NTween.UITweener to Lua scripts through the ToLua binding layer. Register records a Lua
 * class whose base is UnityEngine.MonoBehaviour, then binds each Lua-visible name to one of the
 * static callbacks below. Each callback reads its arguments from the Lua stack (index 1 is the
 * tweener, later indices are arguments or the value being assigned) and calls or assigns the
 * matching UITweener member. It then pushes any result and returns how many values it left for
 * Lua. Every callback catches exceptions and hands them to LuaDLL.toluaL_exception, so a C#
 * failure surfaces to the Lua caller instead of crossing the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; all data lives on the UITweener instances and the static
/// UITweener.current, which Lua reaches through the callbacks registered here.
/// </summary>
public class NTween_UITweenerWrap
{
	/// <summary>
	/// Must run while a LuaState is being set up, before any Lua code touches UITweener. The
	/// BeginClass/EndClass pair brackets every RegFunction and RegVar call, so all registrations
	/// land on the UITweener class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua code reach inherited MonoBehaviour members
		// through a tweener, provided that base class is also registered.
		L.BeginClass(typeof(NTween.UITweener), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("AddOnFinished", new LuaCSFunction(NTween_UITweenerWrap.AddOnFinished));
		L.RegFunction("RemoveOnFinished", new LuaCSFunction(NTween_UITweenerWrap.RemoveOnFinished));
		L.RegFunction("Sample", new LuaCSFunction(NTween_UITweenerWrap.Sample));
		L.RegFunction("PlayForward", new LuaCSFunction(NTween_UITweenerWrap.PlayForward));
		L.RegFunction("PlayReverse", new LuaCSFunction(NTween_UITweenerWrap.PlayReverse));
		L.RegFunction("Play", new LuaCSFunction(NTween_UITweenerWrap.Play));
		L.RegFunction("ResetToBeginning", new LuaCSFunction(NTween_UITweenerWrap.ResetToBeginning));
		L.RegFunction("Toggle", new LuaCSFunction(NTween_UITweenerWrap.Toggle));
		L.RegFunction("SetStartToCurrentValue", new LuaCSFunction(NTween_UITweenerWrap.SetStartToCurrentValue));
		L.RegFunction("SetEndToCurrentValue", new LuaCSFunction(NTween_UITweenerWrap.SetEndToCurrentValue));
		// Lua's == on two tweener userdata is routed here, so equality follows Unity object
		// comparison rather than Lua identity of the userdata.
		L.RegFunction("__eq", new LuaCSFunction(NTween_UITweenerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and a setter; Lua reads and assignments of the field name call
		// them, so Lua code writes tweener.duration = 2 instead of calling a method.
		L.RegVar("current", new LuaCSFunction(NTween_UITweenerWrap.get_current), new LuaCSFunction(NTween_UITweenerWrap.set_current));
		L.RegVar("method", new LuaCSFunction(NTween_UITweenerWrap.get_method), new LuaCSFunction(NTween_UITweenerWrap.set_method));
		L.RegVar("style", new LuaCSFunction(NTween_UITweenerWrap.get_style), new LuaCSFunction(NTween_UITweenerWrap.set_style));
		L.RegVar("animationCurve", new LuaCSFunction(NTween_UITweenerWrap.get_animationCurve), new LuaCSFunction(NTween_UITweenerWrap.set_animationCurve));
		L.RegVar("resetAtStart", new LuaCSFunction(NTween_UITweenerWrap.get_resetAtStart), new LuaCSFunction(NTween_UITweenerWrap.set_resetAtStart));
		L.RegVar("ignoreTimeScale", new LuaCSFunction(NTween_UITweenerWrap.get_ignoreTimeScale), new LuaCSFunction(NTween_UITweenerWrap.set_ignoreTimeScale));
		L.RegVar("delayFrame", new LuaCSFunction(NTween_UITweenerWrap.get_delayFrame), new LuaCSFunction(NTween_UITweenerWrap.set_delayFrame));
		L.RegVar("delay", new LuaCSFunction(NTween_UITweenerWrap.get_delay), new LuaCSFunction(NTween_UITweenerWrap.set_delay));
		L.RegVar("duration", new LuaCSFunction(NTween_UITweenerWrap.get_duration), new LuaCSFunction(NTween_UITweenerWrap.set_duration));
		L.RegVar("loopTimes", new LuaCSFunction(NTween_UITweenerWrap.get_loopTimes), new LuaCSFunction(NTween_UITweenerWrap.set_loopTimes));
		L.RegVar("steeperCurves", new LuaCSFunction(NTween_UITweenerWrap.get_steeperCurves), new LuaCSFunction(NTween_UITweenerWrap.set_steeperCurves));
		L.RegVar("tweenGroup", new LuaCSFunction(NTween_UITweenerWrap.get_tweenGroup), new LuaCSFunction(NTween_UITweenerWrap.set_tweenGroup));
		L.RegVar("onFinished", new LuaCSFunction(NTween_UITweenerWrap.get_onFinished), new LuaCSFunction(NTween_UITweenerWrap.set_onFinished));
		L.RegVar("onFinishCallback", new LuaCSFunction(NTween_UITweenerWrap.get_onFinishCallback), new LuaCSFunction(NTween_UITweenerWrap.set_onFinishCallback));
		L.RegVar("eventReceiver", new LuaCSFunction(NTween_UITweenerWrap.get_eventReceiver), new LuaCSFunction(NTween_UITweenerWrap.set_eventReceiver));
		L.RegVar("callWhenFinished", new LuaCSFunction(NTween_UITweenerWrap.get_callWhenFinished), new LuaCSFunction(NTween_UITweenerWrap.set_callWhenFinished));
		// A null setter makes amountPerDelta read-only from Lua; only get_amountPerDelta is bound.
		L.RegVar("amountPerDelta", new LuaCSFunction(NTween_UITweenerWrap.get_amountPerDelta), null);
		L.RegVar("tweenFactor", new LuaCSFunction(NTween_UITweenerWrap.get_tweenFactor), new LuaCSFunction(NTween_UITweenerWrap.set_tweenFactor));
		L.RegVar("tweenLoopTimes", new LuaCSFunction(NTween_UITweenerWrap.get_tweenLoopTimes), new LuaCSFunction(NTween_UITweenerWrap.set_tweenLoopTimes));
		// direction is also read-only for Lua, like amountPerDelta; it can only be read through
		// get_direction.
		L.RegVar("direction", new LuaCSFunction(NTween_UITweenerWrap.get_direction), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which AOT-compiled
	/// platforms need for methods handed to the Lua C library as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOnFinished(IntPtr L)
	{
		// Holds the count of values this callback leaves on the Lua stack, or whatever
		// toluaL_exception returns on failure; that number is what Lua receives.
		int result;
		try
		{
			// Two arguments are expected because a Lua method call tweener:AddOnFinished(d) passes
			// the tweener itself as argument 1 and the delegate as argument 2.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject validates the stack slot against the expected type, so a wrong kind of
			// value fails here and reaches the catch block.
			NTween.UITweener uITweener = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			NTween.EventDelegate d = (NTween.EventDelegate)ToLua.CheckObject<NTween.EventDelegate>(L, 2);
			uITweener.AddOnFinished(d);
			// Zero results: the Lua call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception from argument checks or from the tweener call ends up here, so the
			// failure is reported to Lua instead of propagating out of a native callback.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveOnFinished(IntPtr L)
	{
		int result;
		try
		{
			// Same layout as AddOnFinished: argument 1 is the tweener, argument 2 is the
			// EventDelegate to remove.
			ToLua.CheckArgsCount(L, 2);
			NTween.UITweener uITweener = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			NTween.EventDelegate d = (NTween.EventDelegate)ToLua.CheckObject<NTween.EventDelegate>(L, 2);
			uITweener.RemoveOnFinished(d);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Sample(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the tweener, the factor and the finished flag, as in
			// tweener:Sample(0.5, false).
			ToLua.CheckArgsCount(L, 3);
			NTween.UITweener uITweener = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			// luaL_checknumber yields a double, which is narrowed to float here; for example 0.5
			// stays 0.5, while very precise values lose digits.
			float factor = (float)LuaDLL.luaL_checknumber(L, 2);
			// Must be a Lua boolean; this is checked, so a number or nil in slot 3 fails the call.
			bool isFinished = LuaDLL.luaL_checkboolean(L, 3);
			uITweener.Sample(factor, isFinished);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayForward(IntPtr L)
	{
		int result;
		try
		{
			// Only the tweener is expected, so tweener:PlayForward() with any extra argument fails
			// the count check.
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.PlayForward();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayReverse(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.PlayReverse();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		int result;
		try
		{
			// Play takes the direction flag explicitly, unlike PlayForward and PlayReverse, so the
			// count is two.
			ToLua.CheckArgsCount(L, 2);
			NTween.UITweener uITweener = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			// The flag goes straight through to UITweener.Play; Lua must pass true or false, not
			// nil.
			bool forward = LuaDLL.luaL_checkboolean(L, 2);
			uITweener.Play(forward);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetToBeginning(IntPtr L)
	{
		int result;
		try
		{
			// Like PlayForward, this takes only the tweener, so any extra argument fails the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.ResetToBeginning();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Toggle(IntPtr L)
	{
		int result;
		try
		{
			// Toggle takes only the tweener, so extra arguments fail the count check.
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.Toggle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStartToCurrentValue(IntPtr L)
	{
		int result;
		try
		{
			// SetStartToCurrentValue takes only the tweener, so extra arguments fail the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.SetStartToCurrentValue();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEndToCurrentValue(IntPtr L)
	{
		int result;
		try
		{
			// SetEndToCurrentValue takes only the tweener, so extra arguments fail the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			NTween.UITweener obj = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 1);
			obj.SetEndToCurrentValue();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check, and the cast to UnityEngine.Object makes the
			// comparison below use Unity's overloaded == operator rather than plain C# reference
			// equality.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because both operands are typed UnityEngine.Object, this resolves to Unity's
			// operator at compile time; comparing them as object would give reference equality
			// instead.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			// One result: the boolean pushed for Lua's == expression.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_current(IntPtr L)
	{
		int result;
		try
		{
			// current is static, so no instance is read from the stack; Lua reads
			// UITweener.current on the class.
			ToLua.Push(L, NTween.UITweener.current);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_method(IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read from slot 1 to
		// toluaL_exception together with the message.
		object o = null;
		int result;
		try
		{
			// ToObject does no type check here; if slot 1 is not a UITweener, the cast on the next
			// line throws and the catch reports it.
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			NTween.UITweener.Method method = uITweener.method;
			ToLua.Push(L, method);
			result = 1;
		}
		catch (Exception e)
		{
			// The message is given for the case where the receiver in slot 1 does not resolve to a
			// tweener, matching Lua's own wording for indexing nil.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_style(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			NTween.UITweener.Style style = uITweener.style;
			// Style is an enum, so the overload of Push that takes an enum is used, the same as
			// for method above.
			ToLua.Push(L, style);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animationCurve(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			UnityEngine.AnimationCurve animationCurve = uITweener.animationCurve;
			// AnimationCurve is pushed with PushObject, unlike the enum fields above, which go
			// through Push.
			ToLua.PushObject(L, animationCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index animationCurve on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resetAtStart(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			bool resetAtStart = uITweener.resetAtStart;
			// Boolean getters push a native Lua boolean rather than userdata.
			LuaDLL.lua_pushboolean(L, resetAtStart);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index resetAtStart on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ignoreTimeScale(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			bool ignoreTimeScale = uITweener.ignoreTimeScale;
			LuaDLL.lua_pushboolean(L, ignoreTimeScale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreTimeScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delayFrame(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			int i = uITweener.delayFrame;
			// Integer fields are pushed with lua_pushinteger, so Lua sees whole numbers.
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index delayFrame on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delay(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			float delay = uITweener.delay;
			// Float fields are widened to double because lua_pushnumber takes a double; a stored
			// 0.3f comes back as roughly 0.30000001 in Lua.
			LuaDLL.lua_pushnumber(L, (double)delay);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			float duration = uITweener.duration;
			LuaDLL.lua_pushnumber(L, (double)duration);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loopTimes(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			int i = uITweener.loopTimes;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loopTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_steeperCurves(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			bool steeperCurves = uITweener.steeperCurves;
			LuaDLL.lua_pushboolean(L, steeperCurves);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index steeperCurves on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tweenGroup(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			int i = uITweener.tweenGroup;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenGroup on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onFinished(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			System.Collections.Generic.List<NTween.EventDelegate> value = uITweener.onFinished;
			// The list itself is pushed, not a copy of its elements, so Lua code holding it sees
			// later changes made by the tweener.
			ToLua.PushSealed<System.Collections.Generic.List<NTween.EventDelegate>>(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinished on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onFinishCallback(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			Action<NTween.UITweener> onFinishCallback = uITweener.onFinishCallback;
			// A null callback is still pushed through ToLua.Push, so Lua receives whatever ToLua
			// produces for a missing delegate.
			ToLua.Push(L, onFinishCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eventReceiver(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			UnityEngine.GameObject value = uITweener.eventReceiver;
			// GameObject is pushed with PushSealed, the same call used for the onFinished list.
			ToLua.PushSealed<UnityEngine.GameObject>(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index eventReceiver on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_callWhenFinished(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			string callWhenFinished = uITweener.callWhenFinished;
			// The string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, callWhenFinished);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index callWhenFinished on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_amountPerDelta(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			float amountPerDelta = uITweener.amountPerDelta;
			// Read-only value; widened to double for Lua like the other float getters.
			LuaDLL.lua_pushnumber(L, (double)amountPerDelta);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index amountPerDelta on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tweenFactor(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			float tweenFactor = uITweener.tweenFactor;
			LuaDLL.lua_pushnumber(L, (double)tweenFactor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tweenLoopTimes(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			uint num = uITweener.tweenLoopTimes;
			// The uint widens implicitly to double for lua_pushnumber; for example 4000000000
			// arrives in Lua as 4000000000.0.
			LuaDLL.lua_pushnumber(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenLoopTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_direction(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			NTween.AnimationOrTween.Direction direction = uITweener.direction;
			// Direction comes from NTween.AnimationOrTween, not from UITweener, and is pushed as
			// an enum value.
			ToLua.Push(L, direction);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index direction on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_current(IntPtr L)
	{
		int result;
		try
		{
			// Slot 2 holds the assigned value, so UITweener.current = t in Lua stores t in the
			// static field; slot 1 is not read.
			NTween.UITweener.current = (NTween.UITweener)ToLua.CheckObject<NTween.UITweener>(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_method(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Enum values are checked against the Method type through the non-generic CheckObject
			// overload and then unboxed by the cast.
			NTween.UITweener.Method method = (NTween.UITweener.Method)ToLua.CheckObject(L, 2, typeof(NTween.UITweener.Method));
			uITweener.method = method;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_style(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Same check-and-unbox pattern as set_method, this time against the Style enum.
			NTween.UITweener.Style style = (NTween.UITweener.Style)ToLua.CheckObject(L, 2, typeof(NTween.UITweener.Style));
			uITweener.style = style;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animationCurve(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// The curve object from Lua is assigned directly, so later edits to it in Lua affect
			// this tweener.
			UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
			uITweener.animationCurve = animationCurve;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index animationCurve on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resetAtStart(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Boolean setters require a real Lua boolean in slot 2; numbers or nil fail the check.
			bool resetAtStart = LuaDLL.luaL_checkboolean(L, 2);
			uITweener.resetAtStart = resetAtStart;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index resetAtStart on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ignoreTimeScale(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			bool ignoreTimeScale = LuaDLL.luaL_checkboolean(L, 2);
			uITweener.ignoreTimeScale = ignoreTimeScale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreTimeScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delayFrame(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// The Lua number is cast to int, which truncates toward zero, so assigning 2.9 stores
			// 2 and -1.5 stores -1.
			int delayFrame = (int)LuaDLL.luaL_checknumber(L, 2);
			uITweener.delayFrame = delayFrame;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index delayFrame on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delay(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Narrowed from double to float, so assigning 0.1 stores the nearest float value.
			float delay = (float)LuaDLL.luaL_checknumber(L, 2);
			uITweener.delay = delay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Same double-to-float narrowing as set_delay.
			float duration = (float)LuaDLL.luaL_checknumber(L, 2);
			uITweener.duration = duration;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loopTimes(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Same truncation as set_delayFrame: 3.7 becomes 3.
			int loopTimes = (int)LuaDLL.luaL_checknumber(L, 2);
			uITweener.loopTimes = loopTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loopTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_steeperCurves(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Same boolean check as set_resetAtStart.
			bool steeperCurves = LuaDLL.luaL_checkboolean(L, 2);
			uITweener.steeperCurves = steeperCurves;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index steeperCurves on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tweenGroup(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Truncated like the other int setters: 1.9 becomes group 1.
			int tweenGroup = (int)LuaDLL.luaL_checknumber(L, 2);
			uITweener.tweenGroup = tweenGroup;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenGroup on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onFinished(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// Replaces the whole list reference; entries added earlier through AddOnFinished
			// belong to the old list and are no longer on the tweener.
			System.Collections.Generic.List<NTween.EventDelegate> onFinished = (System.Collections.Generic.List<NTween.EventDelegate>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<NTween.EventDelegate>));
			uITweener.onFinished = onFinished;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinished on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onFinishCallback(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// CheckDelegate accepts a value convertible to Action<UITweener>, so Lua can assign a
			// function that will receive the tweener.
			Action<NTween.UITweener> onFinishCallback = (Action<NTween.UITweener>)ToLua.CheckDelegate<Action<NTween.UITweener>>(L, 2);
			uITweener.onFinishCallback = onFinishCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_eventReceiver(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// The non-generic CheckObject is used with the GameObject type, the same pattern as
			// the enum setters.
			UnityEngine.GameObject eventReceiver = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uITweener.eventReceiver = eventReceiver;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index eventReceiver on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_callWhenFinished(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// CheckString requires a string in slot 2 before it is stored.
			string callWhenFinished = ToLua.CheckString(L, 2);
			uITweener.callWhenFinished = callWhenFinished;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index callWhenFinished on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tweenFactor(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// The factor is narrowed from double to float before assignment.
			float tweenFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			uITweener.tweenFactor = tweenFactor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenFactor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tweenLoopTimes(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			NTween.UITweener uITweener = (NTween.UITweener)o;
			// The double is cast to uint; in-range values truncate toward zero, so assigning 5.8
			// stores 5.
			uint tweenLoopTimes = (uint)LuaDLL.luaL_checknumber(L, 2);
			uITweener.tweenLoopTimes = tweenLoopTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenLoopTimes on a nil value");
		}
		return result;
	}
}
