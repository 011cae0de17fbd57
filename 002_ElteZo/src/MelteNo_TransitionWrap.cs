/*
 * Exposes MelteNo.Transition to Lua scripts through ToLua: Register declares the class's methods
 * and properties, and each static callback below serves one of them. Each callback reads its
 * arguments from the Lua stack of the state pointer it receives, with the Transition instance at
 * index 1 and any value at index 2. It calls the matching C# member, pushes any result, and
 * returns how many values it pushed. Exceptions thrown inside a callback go to toluaL_exception,
 * which raises them as Lua errors. Register must run on a LuaState before scripts can reach the
 * class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class MelteNo_TransitionWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass is what scripts see as
		// MelteNo.Transition, so renaming a string here breaks any script that uses the old name.
		L.BeginClass(typeof(MelteNo.Transition), typeof(System.Object), null);
		L.RegFunction("AddEventRaise", new LuaCSFunction(AddEventRaise));
		L.RegFunction("RemoveEventRaise", new LuaCSFunction(RemoveEventRaise));
		L.RegFunction("Initialize", new LuaCSFunction(Initialize));
		L.RegFunction("Show", new LuaCSFunction(Show));
		L.RegFunction("Hide", new LuaCSFunction(Hide));
		L.RegFunction("NotifyStageStep", new LuaCSFunction(NotifyStageStep));
		L.RegFunction("New", new LuaCSFunction(_CreateMelteNo_Transition));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("CurStep", new LuaCSFunction(get_CurStep), new LuaCSFunction(set_CurStep));
		L.RegVar("Loaded", new LuaCSFunction(get_Loaded), new LuaCSFunction(set_Loaded));
		L.RegVar("Enable", new LuaCSFunction(get_Enable), new LuaCSFunction(set_Enable));
		L.RegVar("IsPrepared", new LuaCSFunction(get_IsPrepared), new LuaCSFunction(set_IsPrepared));
		L.RegVar("EventRaise", new LuaCSFunction(get_EventRaise), new LuaCSFunction(set_EventRaise));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method as callable from native Lua code, which
	/// ahead-of-time compiled runtimes need for delegates handed to native code, so each callback
	/// here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMelteNo_Transition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is bound: Transition.New() yields a new instance,
			// while Transition.New(x) leaves one value on the stack and takes the error branch.
			if (count == 0)
			{
				MelteNo.Transition obj = new MelteNo.Transition();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MelteNo.Transition.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEventRaise(IntPtr L)
	{
		try
		{
			// The count of two includes the instance, so a call written obj:AddEventRaise(fn)
			// passes exactly the instance and one function.
			ToLua.CheckArgsCount(L, 2);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			// CheckDelegate turns the Lua value at index 2 into a TransitionHandler and raises a
			// Lua error when it cannot.
			ElteZo.TransitionHandler v = (ElteZo.TransitionHandler)ToLua.CheckDelegate<ElteZo.TransitionHandler>(L, 2);
			System.Object o = obj.AddEventRaise(v);
			// The result is pushed back as a plain object, and RemoveEventRaise below takes an
			// untyped object, so a script can hand this value back to it.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEventRaise(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			// ToVarObject takes any Lua value without a type check, so any type test is left to
			// Transition.RemoveEventRaise.
			System.Object arg0 = ToLua.ToVarObject(L, 2);
			obj.RemoveEventRaise(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			// The enumerator is not stepped here; it is only pushed to Lua for the caller to
			// drive.
			System.Collections.IEnumerator o = obj.Initialize();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// A count of one is just the instance, as in obj:Show().
			ToLua.CheckArgsCount(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			obj.Show();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			obj.Hide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyStageStep(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject<MelteNo.Transition>(L, 1);
			// Checking against the STAGE_STEP type raises a Lua error before NotifyStageStep runs
			// when index 2 holds another type.
			ElteZo.STAGE_STEP arg0 = (ElteZo.STAGE_STEP)ToLua.CheckObject(L, 2, typeof(ElteZo.STAGE_STEP));
			obj.NotifyStageStep(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurStep(IntPtr L)
	{
		object o = null;

		try
		{
			// Getters take the receiver with ToObject and no type check, so a nil or wrong
			// receiver fails at the cast, and the catch passes o and a nil-index message to
			// toluaL_exception.
			o = ToLua.ToObject(L, 1);
			ElteZo.STAGE_STEP ret = ((MelteNo.Transition)o).CurStep;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurStep on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Loaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Transition)o).Loaded;
			// Booleans go through lua_pushboolean so scripts see true or false.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Transition)o).Enable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPrepared(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((MelteNo.Transition)o).IsPrepared;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPrepared on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventRaise(IntPtr L)
	{
		// No instance is read: each access yields a new EventObject that names only the handler
		// type, for use with the event syntax that set_EventRaise handles.
		ToLua.Push(L, new EventObject(typeof(ElteZo.TransitionHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)o;
			// The value at index 2 is type-checked before assignment, so a bad value raises an
			// error and leaves CurStep as it was.
			ElteZo.STAGE_STEP arg0 = (ElteZo.STAGE_STEP)ToLua.CheckObject(L, 2, typeof(ElteZo.STAGE_STEP));
			obj.CurStep = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurStep on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Loaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)o;
			// luaL_checkboolean rejects a value that is not a boolean, so Loaded keeps its old
			// value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Loaded = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPrepared(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MelteNo.Transition obj = (MelteNo.Transition)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPrepared = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPrepared on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EventRaise(IntPtr L)
	{
		try
		{
			MelteNo.Transition obj = (MelteNo.Transition)ToLua.CheckObject(L, 1, typeof(MelteNo.Transition));
			EventObject op = null;

			// Plain assignment of a function or any other non-userdata takes the error branch;
			// only a userdata can reach the subscription code.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// A userdata that is not an EventObject makes this cast throw, and the catch
				// reports it.
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'MelteNo.Transition.EventRaise' can only appear on the left hand side of += or -= when used outside of the type 'MelteNo.Transition'");
			}

			// Add subscribes the delegate and Sub unsubscribes it; an EventObject with any other
			// op leaves the event unchanged and still returns 0.
			if (op.op == EventOp.Add)
			{
				ElteZo.TransitionHandler ev = (ElteZo.TransitionHandler)op.func;
				obj.EventRaise += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ElteZo.TransitionHandler ev = (ElteZo.TransitionHandler)op.func;
				obj.EventRaise -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
