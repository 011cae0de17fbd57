/*
 * Exposes ElteZo.StageRunner to Lua through tolua. Register declares the class with
 * ServiceBehaviour as its base, and binds each Lua-visible method, metamethod and property name to
 * one static callback below. Each callback reads its arguments from the Lua stack, starting with
 * the runner (self) at index 1. It then calls the matching StageRunner member, pushes any result
 * and returns how many values it pushed. Every .NET exception is caught and raised as a Lua error
 * through toluaL_exception, so none crosses the native boundary. The two events are read as
 * placeholder EventObjects and written back as += or -= operations.
 */
using System;
using LuaInterface;

public class ElteZo_StageRunnerWrap
{
	public static void Register(LuaState L)
	{
		// The RegFunction and RegVar calls only attach to StageRunner because they sit between
		// BeginClass and EndClass. ServiceBehaviour is given as its base type.
		L.BeginClass(typeof(ElteZo.StageRunner), typeof(ElteZo.ServiceBehaviour), null);
		L.RegFunction("NotifyStageStep", new LuaCSFunction(ElteZo_StageRunnerWrap.NotifyStageStep));
		L.RegFunction("ShowStage", new LuaCSFunction(ElteZo_StageRunnerWrap.ShowStage));
		L.RegFunction("ReleaseGameStage", new LuaCSFunction(ElteZo_StageRunnerWrap.ReleaseGameStage));
		L.RegFunction("NotifyBegunLoadStage", new LuaCSFunction(ElteZo_StageRunnerWrap.NotifyBegunLoadStage));
		L.RegFunction("NotifyEnterStage", new LuaCSFunction(ElteZo_StageRunnerWrap.NotifyEnterStage));
		L.RegFunction("NotifyLeaveStage", new LuaCSFunction(ElteZo_StageRunnerWrap.NotifyLeaveStage));
		L.RegFunction("CreateStageObject", new LuaCSFunction(ElteZo_StageRunnerWrap.CreateStageObject));
		L.RegFunction("DestroyLastStage", new LuaCSFunction(ElteZo_StageRunnerWrap.DestroyLastStage));
		L.RegFunction("PushStage", new LuaCSFunction(ElteZo_StageRunnerWrap.PushStage));
		L.RegFunction("PopStage", new LuaCSFunction(ElteZo_StageRunnerWrap.PopStage));
		L.RegFunction("ClearSavedStage", new LuaCSFunction(ElteZo_StageRunnerWrap.ClearSavedStage));
		// __eq maps Lua's == on two runners to the UnityEngine.Object comparison in op_Equality.
		// __tostring uses the shared tolua formatter.
		L.RegFunction("__eq", new LuaCSFunction(ElteZo_StageRunnerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter. CurrentStage is registered with a null setter,
		// so Lua can read it but not assign it.
		L.RegVar("StageBegunLoadCallback", new LuaCSFunction(ElteZo_StageRunnerWrap.get_StageBegunLoadCallback), new LuaCSFunction(ElteZo_StageRunnerWrap.set_StageBegunLoadCallback));
		L.RegVar("StageEnterCallBack", new LuaCSFunction(ElteZo_StageRunnerWrap.get_StageEnterCallBack), new LuaCSFunction(ElteZo_StageRunnerWrap.set_StageEnterCallBack));
		L.RegVar("StageLeaveCallBack", new LuaCSFunction(ElteZo_StageRunnerWrap.get_StageLeaveCallBack), new LuaCSFunction(ElteZo_StageRunnerWrap.set_StageLeaveCallBack));
		L.RegVar("CurrentStage", new LuaCSFunction(ElteZo_StageRunnerWrap.get_CurrentStage), null);
		L.RegVar("Transition", new LuaCSFunction(ElteZo_StageRunnerWrap.get_Transition), new LuaCSFunction(ElteZo_StageRunnerWrap.set_Transition));
		// The two events are registered as variables too. Their getters return placeholder
		// objects, and their setters apply Lua's += and -=.
		L.RegVar("CreateStageProgressChange", new LuaCSFunction(ElteZo_StageRunnerWrap.get_CreateStageProgressChange), new LuaCSFunction(ElteZo_StageRunnerWrap.set_CreateStageProgressChange));
		L.RegVar("StageChange", new LuaCSFunction(ElteZo_StageRunnerWrap.get_StageChange), new LuaCSFunction(ElteZo_StageRunnerWrap.set_StageChange));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call back into this static method, which ahead-of-time
	/// compiled platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NotifyStageStep(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack slots are required: the runner and the step. Missing or extra
			// arguments throw here, and the catch reports them to Lua.
			ToLua.CheckArgsCount(L, 2);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			// The enum is read through the non-generic CheckObject with its type, and the cast
			// unboxes the result.
			ElteZo.STAGE_STEP stageStep = (ElteZo.STAGE_STEP)ToLua.CheckObject(L, 2, typeof(ElteZo.STAGE_STEP));
			stageRunner.NotifyStageStep(stageStep);
			// Returning 0 means nothing was pushed, so the call yields no value in Lua.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the exception into a Lua error. Its return value becomes the
			// callback's result.
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowStage(IntPtr L)
	{
		int result;
		try
		{
			// The overload is picked by stack size, which includes the runner. For example,
			// runner:ShowStage(T, "name", true) gives 4 slots and runner:ShowStage(T, "name",
			// true, f) gives 5.
			int count = LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
				Type stageType = ToLua.CheckMonoType(L, 2);
				string stagePrefab = ToLua.CheckString(L, 3);
				bool stageFlag = LuaDLL.luaL_checkboolean(L, 4);
				// Without a fifth argument, the prepare callback is passed as null.
				stageRunner.ShowStage(stageType, stagePrefab, stageFlag, null);
				result = 0;
			}
			else if (count == 5)
			{
				ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
				Type stageType = ToLua.CheckMonoType(L, 2);
				string stagePrefab = ToLua.CheckString(L, 3);
				bool stageFlag = LuaDLL.luaL_checkboolean(L, 4);
				// The Lua function is wrapped as an Action<IStage> that StageRunner can invoke
				// with the stage.
				Action<ElteZo.IStage> prepareFunction = (Action<ElteZo.IStage>)((object)ToLua.CheckDelegate<Action<ElteZo.IStage>>(L, 5));
				stageRunner.ShowStage(stageType, stagePrefab, stageFlag, prepareFunction);
				result = 0;
			}
			else
			{
				// Any other count is rejected with a Lua error naming the method, rather than
				// filled with defaults. For example, a count of 3 when the flag is left out.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.StageRunner.ShowStage");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseGameStage(IntPtr L)
	{
		int result;
		try
		{
			// Only the runner is taken, and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			stageRunner.ReleaseGameStage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NotifyBegunLoadStage(IntPtr L)
	{
		int result;
		try
		{
			// Three slots are required: the runner, a type checked by CheckMonoType, and the
			// prefab string.
			ToLua.CheckArgsCount(L, 3);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			Type stageType = ToLua.CheckMonoType(L, 2);
			string stagePrefab = ToLua.CheckString(L, 3);
			stageRunner.NotifyBegunLoadStage(stageType, stagePrefab);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NotifyEnterStage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			// The stage is checked against the IStage interface, so any pushed object implementing
			// it is accepted.
			ElteZo.IStage stage = (ElteZo.IStage)ToLua.CheckObject<ElteZo.IStage>(L, 2);
			stageRunner.NotifyEnterStage(stage);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NotifyLeaveStage(IntPtr L)
	{
		int result;
		try
		{
			// Same argument shape as NotifyEnterStage: the runner plus one IStage.
			ToLua.CheckArgsCount(L, 2);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			ElteZo.IStage stage = (ElteZo.IStage)ToLua.CheckObject<ElteZo.IStage>(L, 2);
			stageRunner.NotifyLeaveStage(stage);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateStageObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			// The GameObject is pushed with PushSealed, and returning 1 makes it the single value
			// Lua receives.
			UnityEngine.GameObject gameObject = stageRunner.CreateStageObject();
			ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyLastStage(IntPtr L)
	{
		int result;
		try
		{
			// The stage to act on is passed explicitly from Lua as the second argument.
			ToLua.CheckArgsCount(L, 2);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			ElteZo.IStage stage = (ElteZo.IStage)ToLua.CheckObject<ElteZo.IStage>(L, 2);
			stageRunner.DestroyLastStage(stage);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushStage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			// PushStage, PopStage and ClearSavedStage each take only the runner and return nothing
			// to Lua.
			stageRunner.PushStage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopStage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			stageRunner.PopStage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearSavedStage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject<ElteZo.StageRunner>(L, 1);
			stageRunner.ClearSavedStage();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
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
			// ToObject does no type check. A non-Unity argument makes the cast throw, and the
			// catch reports it as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed runner compares equal to
			// nil.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StageBegunLoadCallback(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception. The catch
		// also passes a message naming the property for the case where self is nil.
		object obj = null;
		int result;
		try
		{
			// ToObject is used instead of CheckObject, so self is not type-checked. A wrong type
			// fails at the cast and is reported by the catch.
			obj = ToLua.ToObject(L, 1);
			Action<Type, string> stageBegunLoadCallback = ((ElteZo.StageRunner)obj).StageBegunLoadCallback;
			ToLua.Push(L, stageBegunLoadCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageBegunLoadCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StageEnterCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Action<ElteZo.IStage> stageEnterCallBack = ((ElteZo.StageRunner)obj).StageEnterCallBack;
			ToLua.Push(L, stageEnterCallBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageEnterCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StageLeaveCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Action<ElteZo.IStage> stageLeaveCallBack = ((ElteZo.StageRunner)obj).StageLeaveCallBack;
			ToLua.Push(L, stageLeaveCallBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageLeaveCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurrentStage(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.IStage currentStage = ((ElteZo.StageRunner)obj).CurrentStage;
			// Exactly one value, the current stage, is pushed, hence the result of 1.
			ToLua.PushObject(L, currentStage);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurrentStage on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Transition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.ITransition transition = ((ElteZo.StageRunner)obj).Transition;
			ToLua.PushObject(L, transition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Transition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CreateStageProgressChange(IntPtr L)
	{
		// A .NET event cannot be read from outside its class, so this getter ignores self. It
		// returns a fresh EventObject carrying only the handler type. Lua's += or -= on it
		// produces an EventObject with op and func set, which comes back through
		// set_CreateStageProgressChange.
		ToLua.Push(L, new EventObject(typeof(EventHandler<ElteZo.CreateStageProgressChangeEventArgs>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StageChange(IntPtr L)
	{
		// Same placeholder as the CreateStageProgressChange getter, typed for StageChange
		// handlers.
		ToLua.Push(L, new EventObject(typeof(EventHandler<ElteZo.StageChangeEventArgs>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StageBegunLoadCallback(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)obj;
			// CheckDelegate turns the Lua function into an Action<Type, string>. This is a plain
			// property assignment, unlike the += and -= used for the events.
			Action<Type, string> stageBegunLoadCallback = (Action<Type, string>)((object)ToLua.CheckDelegate<Action<Type, string>>(L, 2));
			stageRunner.StageBegunLoadCallback = stageBegunLoadCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageBegunLoadCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StageEnterCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)obj;
			// Same pattern for the enter callback, typed as Action<IStage>.
			Action<ElteZo.IStage> stageEnterCallBack = (Action<ElteZo.IStage>)((object)ToLua.CheckDelegate<Action<ElteZo.IStage>>(L, 2));
			stageRunner.StageEnterCallBack = stageEnterCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageEnterCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StageLeaveCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)obj;
			// Same pattern for the leave callback, typed as Action<IStage>.
			Action<ElteZo.IStage> stageLeaveCallBack = (Action<ElteZo.IStage>)((object)ToLua.CheckDelegate<Action<ElteZo.IStage>>(L, 2));
			stageRunner.StageLeaveCallBack = stageLeaveCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index StageLeaveCallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Transition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)obj;
			// The new transition must implement ITransition; CheckObject throws otherwise.
			ElteZo.ITransition transition = (ElteZo.ITransition)ToLua.CheckObject<ElteZo.ITransition>(L, 2);
			stageRunner.Transition = transition;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Transition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CreateStageProgressChange(IntPtr L)
	{
		int result;
		try
		{
			// Unlike the property setters, this setter type-checks self with CheckObject.
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject(L, 1, typeof(ElteZo.StageRunner));
			EventObject eventObject = null;
			// Only userdata is accepted, meaning an EventObject produced by += or -= on the
			// getter's placeholder. Assigning a plain function or nil raises the error below right
			// here.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'ElteZo.StageRunner.CreateStageProgressChange' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.StageRunner'");
				return result;
			}
			// Add subscribes and Sub unsubscribes the wrapped Lua handler. An EventObject with any
			// other op changes nothing and still returns 0.
			if (eventObject.op == EventOp.Add)
			{
				// func holds the Lua handler as a delegate of the event's handler type, matching
				// the type given to the placeholder in the getter.
				EventHandler<ElteZo.CreateStageProgressChangeEventArgs> value = (EventHandler<ElteZo.CreateStageProgressChangeEventArgs>)((object)eventObject.func);
				stageRunner.CreateStageProgressChange += value;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EventHandler<ElteZo.CreateStageProgressChangeEventArgs> value = (EventHandler<ElteZo.CreateStageProgressChangeEventArgs>)((object)eventObject.func);
				stageRunner.CreateStageProgressChange -= value;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StageChange(IntPtr L)
	{
		int result;
		try
		{
			// Same flow as set_CreateStageProgressChange, applied to the StageChange event.
			ElteZo.StageRunner stageRunner = (ElteZo.StageRunner)ToLua.CheckObject(L, 1, typeof(ElteZo.StageRunner));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'ElteZo.StageRunner.StageChange' can only appear on the left hand side of += or -= when used outside of the type 'ElteZo.StageRunner'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EventHandler<ElteZo.StageChangeEventArgs> value = (EventHandler<ElteZo.StageChangeEventArgs>)((object)eventObject.func);
				stageRunner.StageChange += value;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EventHandler<ElteZo.StageChangeEventArgs> value = (EventHandler<ElteZo.StageChangeEventArgs>)((object)eventObject.func);
				stageRunner.StageChange -= value;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}
}
