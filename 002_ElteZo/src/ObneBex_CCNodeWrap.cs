/// <summary>
/// ToLua binding for ObneBex.CCNode. Each method reads its arguments from the Lua stack, calls the
/// node, and returns how many values it pushed back.
/// </summary>
public class ObneBex_CCNodeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing TargetObject as the base type lets a Lua lookup that misses a name registered
		// here fall through to the members bound for TargetObject.
		L.BeginClass(typeof(ObneBex.CCNode), typeof(ObneBex.TargetObject), null);
		// Each RegFunction maps a Lua-visible name to one of the static callbacks below. The Lua
		// name matches the C# method name for every entry except "New" and "__tostring".
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Init));
		L.RegFunction("ForceTransformRefresh", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ForceTransformRefresh));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Update));
		L.RegFunction("GetChildByTag", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.GetChildByTag));
		L.RegFunction("ReorderChild", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ReorderChild));
		L.RegFunction("Compare", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Compare));
		L.RegFunction("Draw", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Draw));
		L.RegFunction("SetTransform", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.SetTransform));
		L.RegFunction("RunAction", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.RunAction));
		L.RegFunction("StopAllActions", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.StopAllActions));
		L.RegFunction("StopAction", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.StopAction));
		L.RegFunction("StopActionByTag", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.StopActionByTag));
		L.RegFunction("GetActionByTag", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.GetActionByTag));
		L.RegFunction("NumberOfRunningActions", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.NumberOfRunningActions));
		L.RegFunction("ScheduleUpdate", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ScheduleUpdate));
		L.RegFunction("ScheduleUpdateWithPriority", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ScheduleUpdateWithPriority));
		L.RegFunction("UnscheduleUpdate", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.UnscheduleUpdate));
		L.RegFunction("Schedule", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Schedule));
		L.RegFunction("ScheduleOnce", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ScheduleOnce));
		L.RegFunction("Unschedule", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Unschedule));
		L.RegFunction("UnscheduleAllSelectors", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.UnscheduleAllSelectors));
		L.RegFunction("ResumeSchedulerAndActions", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.ResumeSchedulerAndActions));
		L.RegFunction("PauseSchedulerAndActions", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.PauseSchedulerAndActions));
		L.RegFunction("Cleanup", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.Cleanup));
		L.RegFunction("RemoveFromParent", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.RemoveFromParent));
		L.RegFunction("RemoveFromParentAndCleanup", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.RemoveFromParentAndCleanup));
		// "New" is the only constructor exposed. It is called as CCNode.New() with no self
		// argument, which is why the constructor callback expects an empty stack.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap._CreateObneBex_CCNode));
		// __tostring is a Lua metamethod, so tostring(node) or print(node) in Lua is routed to the
		// shared ToLua helper instead of showing a raw userdata address.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Lua numbers are doubles in this binding, so the tag constant is registered as -1.0. A
		// tag compared with kCCNodeTagInvalid in Lua is therefore compared against -1.
		L.RegConstant("kCCNodeTagInvalid", -1.0);
		// RegVar pairs a getter and a setter under one property name. Reading node.m_sTransform in
		// Lua runs get_m_sTransform, and assigning node.m_sTransform = t runs set_m_sTransform.
		L.RegVar("m_sTransform", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_m_sTransform), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_m_sTransform));
		L.RegVar("HasFocus", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_HasFocus), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_HasFocus));
		// No setter is passed here. CanReceiveFocus, like LocalMaxZForChildren,
		// LocalMInZForChildren, AnchorPointInPoints, IsRunning and OrderOfArrival, can be read
		// from Lua but not assigned through this binding.
		L.RegVar("CanReceiveFocus", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_CanReceiveFocus), null);
		L.RegVar("UserData", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_UserData), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_UserData));
		L.RegVar("UserObject", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_UserObject), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_UserObject));
		L.RegVar("LocalMaxZForChildren", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_LocalMaxZForChildren), null);
		L.RegVar("LocalMInZForChildren", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_LocalMInZForChildren), null);
		L.RegVar("ZOrder", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_ZOrder), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_ZOrder));
		L.RegVar("VertexZ", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_VertexZ), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_VertexZ));
		L.RegVar("Camera", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_Camera), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_Camera));
		L.RegVar("AnchorPointInPoints", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_AnchorPointInPoints), null);
		L.RegVar("IsRunning", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_IsRunning), null);
		L.RegVar("OrderOfArrival", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_OrderOfArrival), null);
		L.RegVar("AdditionalTransform", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_AdditionalTransform), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_AdditionalTransform));
		L.RegVar("Name", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_Name), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_Name));
		L.RegVar("ActionManager", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_ActionManager), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_ActionManager));
		L.RegVar("Scheduler", new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.get_Scheduler), new LuaInterface.LuaCSFunction(ObneBex_CCNodeWrap.set_Scheduler));
		// EndClass closes the class opened by BeginClass, so every registration for CCNode has to
		// sit between these two calls.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under
	/// ahead-of-time compilation, and every callback in the class carries it. Each callback returns
	/// the number of values it left on the Lua stack as the call's results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateObneBex_CCNode(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. CCNode.New() yields 0 and creates a node.
			// CCNode.New(x), or node:New() (which passes self), yields 1 or more and falls through
			// to the error below.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				ObneBex.CCNode o = new ObneBex.CCNode();
				// The new node is pushed as a Lua object, and returning 1 makes it the single
				// result of New().
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			// Any argument count other than zero is rejected with a Lua error naming the
			// constructor.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ObneBex.CCNode.New");
		}
		catch (System.Exception e)
		{
			// The try/catch turns any C# exception from the body into a Lua error so it does not
			// escape through the native call boundary. The same pattern ends every callback in
			// this class.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount counts self as the first argument, so node:Init() passes exactly 1.
			// Any other count raises a Lua error before the node is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject confirms that slot 1 holds a CCNode or a derived node, and raises a Lua
			// error if a number, string or unrelated object was passed as self.
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			bool value = ccnode.Init();
			// The boolean from Init is pushed as a Lua boolean, and returning 1 makes it the
			// call's only result.
			LuaInterface.LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForceTransformRefresh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			ccnode.ForceTransformRefresh();
			// Returning 0 means the Lua call yields no values, as with every void method bound
			// here.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		try
		{
			// Two arguments are required: self plus the time step, as in node:Update(0.016).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// luaL_checknumber raises a Lua error for a non-numeric argument. The double is then
			// narrowed to float, so 0.016 arrives as the nearest float value rather than exactly
			// 0.016.
			float dt = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ccnode.Update(dt);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildByTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The cast drops any fractional part toward zero, so a tag of 3.9 from Lua is looked
			// up as 3 and -1.5 as -1.
			int tag = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ObneBex.CCNode childByTag = ccnode.GetChildByTag(tag);
			// The child found by tag is pushed back. A null result reaches Lua as nil, so Lua
			// callers should test the result before indexing it.
			LuaInterface.ToLua.PushObject(L, childByTag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReorderChild(System.IntPtr L)
	{
		try
		{
			// Three arguments are required: the parent as self, the child and the new z order, as
			// in parent:ReorderChild(child, 5).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The child must itself be a CCNode. Any other argument type is rejected before
			// ReorderChild runs.
			ObneBex.CCNode child = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 2);
			// The z order is truncated like a tag, so 2.9 from Lua becomes 2.
			int zOrder = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			ccnode.ReorderChild(child, zOrder);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Compare(System.IntPtr L)
	{
		try
		{
			// Compare needs self plus two nodes. The nodes compared are those in slots 2 and 3,
			// while slot 1 only supplies the receiver of the call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			ObneBex.CCNode node = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 2);
			ObneBex.CCNode node2 = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 3);
			int value = ccnode.Compare(node, node2);
			// The int from Compare is returned to Lua unchanged as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, value);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Draw(System.IntPtr L)
	{
		try
		{
			// Draw takes only self and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			ccnode.Draw();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// StackTraits<CCAffineTransform>.Check reads slot 2 as a transform and raises a Lua
			// error if it cannot. The m_sTransform and AdditionalTransform setters use the same
			// reader.
			ObneBex.CCAffineTransform transform = LuaInterface.StackTraits<ObneBex.CCAffineTransform>.Check.Invoke(L, 2);
			ccnode.SetTransform(transform);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RunAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The action argument must be a CCAction, or the call fails with a Lua error before
			// the node sees it.
			ObneBex.CCAction action = (ObneBex.CCAction)LuaInterface.ToLua.CheckObject<ObneBex.CCAction>(L, 2);
			ObneBex.CCAction o = ccnode.RunAction(action);
			// The CCAction returned by RunAction is pushed back, which gives Lua a reference it
			// can later hand to StopAction.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopAllActions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// Only self is needed, and nothing is pushed back.
			ccnode.StopAllActions();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The action to stop is passed as an object, for example the value an earlier
			// RunAction call returned.
			ObneBex.CCAction cCAction = (ObneBex.CCAction)LuaInterface.ToLua.CheckObject<ObneBex.CCAction>(L, 2);
			ccnode.StopAction(cCAction);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopActionByTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The tag is truncated to int as in GetChildByTag, so 7.5 stops by tag 7.
			int tag = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ccnode.StopActionByTag(tag);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetActionByTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			int tag = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ObneBex.CCAction actionByTag = ccnode.GetActionByTag(tag);
			// A null action from GetActionByTag reaches Lua as nil.
			LuaInterface.ToLua.PushObject(L, actionByTag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NumberOfRunningActions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			int value = ccnode.NumberOfRunningActions();
			// The running-action count is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, value);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ScheduleUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// ScheduleUpdate takes only self.
			ccnode.ScheduleUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ScheduleUpdateWithPriority(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The priority is truncated toward zero, so 1.8 becomes 1 and -1.8 becomes -1.
			int priority = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ccnode.ScheduleUpdateWithPriority(priority);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UnscheduleUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// UnscheduleUpdate takes only self and pushes nothing back.
			ccnode.UnscheduleUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Schedule(System.IntPtr L)
	{
		try
		{
			// Schedule has several C# overloads, so the raw stack size picks one instead of
			// CheckArgsCount. A size of 2 means self and callback. A size of 3 adds an interval. A
			// size of 5 adds the interval, a repeat count and a delay.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// node:Schedule(cb) gives a stack of 2 and uses the callback-only overload.
			if (num == 2)
			{
				ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
				// CheckDelegate converts the Lua function in slot 2 into an Action<float> and
				// raises a Lua error if it cannot.
				System.Action<float> callback_fixTimeFix = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
				System.Action<float> action = ccnode.Schedule(callback_fixTimeFix);
				// The delegate returned by the node is pushed back. It has the Action<float> type
				// that Unschedule accepts.
				LuaInterface.ToLua.Push(L, action);
				return 1;
			}
			else if (num == 3)
			{
				ObneBex.CCNode ccnode2 = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
				System.Action<float> callback_fixTimeFix2 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
				// node:Schedule(cb, 0.5) arrives here, with the interval narrowed from double to
				// float.
				float interval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Action<float> action2 = ccnode2.Schedule(callback_fixTimeFix2, interval);
				LuaInterface.ToLua.Push(L, action2);
				return 1;
			}
			else if (num == 5)
			{
				ObneBex.CCNode ccnode3 = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
				System.Action<float> callback_fixTimeFix3 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
				float interval2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The repeat count passes from double to uint, dropping any fraction, so 3.0 and
				// 3.7 both become 3. It is expected to be a non-negative whole number within uint
				// range.
				uint repeat = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The delay is the fifth argument and follows the repeat count. node:Schedule(cb,
				// 0.5, 3, 1.0) runs with interval 0.5, repeat 3 and delay 1.
				float delay = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Action<float> action3 = ccnode3.Schedule(callback_fixTimeFix3, interval2, repeat, delay);
				LuaInterface.ToLua.Push(L, action3);
				return 1;
			}
			// A stack of 4, or any size other than 2, 3 and 5, matches no overload and reaches
			// this error. For example, node:Schedule(cb, 0.5, 3) is rejected because the delay is
			// missing.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ObneBex.CCNode.Schedule");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ScheduleOnce(System.IntPtr L)
	{
		try
		{
			// ScheduleOnce has a single form: self, callback and delay, as in
			// node:ScheduleOnce(cb, 2.0).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			System.Action<float> callback_fixDelta = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
			// The delay is narrowed to float like the intervals in Schedule.
			float delay = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Action<float> action = ccnode.ScheduleOnce(callback_fixDelta, delay);
			// As in Schedule, the node's returned delegate is pushed back to Lua.
			LuaInterface.ToLua.Push(L, action);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Unschedule(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// The callback to remove is read as an Action<float>, the same type that Schedule and
			// ScheduleOnce push back.
			System.Action<float> action = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
			ccnode.Unschedule(action);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UnscheduleAllSelectors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// Only self is passed, and nothing is pushed back.
			ccnode.UnscheduleAllSelectors();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResumeSchedulerAndActions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// ResumeSchedulerAndActions and PauseSchedulerAndActions both take only self and
			// return no values to Lua.
			ccnode.ResumeSchedulerAndActions();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PauseSchedulerAndActions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			ccnode.PauseSchedulerAndActions();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Cleanup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// Cleanup takes only self and returns nothing.
			ccnode.Cleanup();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveFromParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// This form takes no cleanup flag. RemoveFromParentAndCleanup below is the variant
			// that accepts one.
			ccnode.RemoveFromParent();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveFromParentAndCleanup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)LuaInterface.ToLua.CheckObject<ObneBex.CCNode>(L, 1);
			// luaL_checkboolean requires a Lua boolean in slot 2, as in
			// node:RemoveFromParentAndCleanup(true).
			bool isCleanup = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			ccnode.RemoveFromParentAndCleanup(isCleanup);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_sTransform(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception. When the
		// receiver was nil, obj is still null and the message naming m_sTransform is reported.
		// Every property callback below follows this pattern.
		object obj = null;
		try
		{
			// ToObject does no type check. A nil receiver gives null, and the cast and member read
			// then throw, which the catch turns into a Lua error.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCAffineTransform cCAffineTransform = ((ObneBex.CCNode)obj).m_sTransform;
			// PushValue pushes the transform through its value-type path rather than as a
			// reference object.
			LuaInterface.ToLua.PushValue(L, cCAffineTransform);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_sTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasFocus(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool hasFocus = ((ObneBex.CCNode)obj).HasFocus;
			// The flag is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, hasFocus);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index HasFocus on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CanReceiveFocus(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool canReceiveFocus = ((ObneBex.CCNode)obj).CanReceiveFocus;
			LuaInterface.LuaDLL.lua_pushboolean(L, canReceiveFocus);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index CanReceiveFocus on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UserData(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			object userData = ((ObneBex.CCNode)obj).UserData;
			// The general Push chooses the Lua representation from the runtime type of whatever
			// object UserData holds, so the result may be a number, a string or an object.
			LuaInterface.ToLua.Push(L, userData);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UserObject(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			object userObject = ((ObneBex.CCNode)obj).UserObject;
			// UserObject is pushed the same way as UserData.
			LuaInterface.ToLua.Push(L, userObject);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LocalMaxZForChildren(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			int localMaxZForChildren = ((ObneBex.CCNode)obj).LocalMaxZForChildren;
			// The int is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, localMaxZForChildren);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index LocalMaxZForChildren on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LocalMInZForChildren(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			int localMInZForChildren = ((ObneBex.CCNode)obj).LocalMInZForChildren;
			// This getter pushes its int the same way as LocalMaxZForChildren.
			LuaInterface.LuaDLL.lua_pushinteger(L, localMInZForChildren);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index LocalMInZForChildren on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ZOrder(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			int zOrder = ((ObneBex.CCNode)obj).ZOrder;
			// ZOrder comes back as an integer, while set_ZOrder truncates whatever number Lua
			// assigns.
			LuaInterface.LuaDLL.lua_pushinteger(L, zOrder);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ZOrder on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_VertexZ(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			float vertexZ = ((ObneBex.CCNode)obj).VertexZ;
			// Widening from float to double is exact, so Lua sees the stored float. A VertexZ of
			// 0.1f reads back as 0.100000001490116.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)vertexZ);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index VertexZ on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Camera(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCCamera camera = ((ObneBex.CCNode)obj).Camera;
			// The camera is pushed as an object, and a null camera reaches Lua as nil.
			LuaInterface.ToLua.PushObject(L, camera);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Camera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AnchorPointInPoints(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCPoint anchorPointInPoints = ((ObneBex.CCNode)obj).AnchorPointInPoints;
			// The anchor point is pushed as a value, like the transforms.
			LuaInterface.ToLua.PushValue(L, anchorPointInPoints);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AnchorPointInPoints on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsRunning(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool isRunning = ((ObneBex.CCNode)obj).IsRunning;
			// IsRunning is read-only from Lua and comes back as a boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, isRunning);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsRunning on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OrderOfArrival(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			uint orderOfArrival = ((ObneBex.CCNode)obj).OrderOfArrival;
			// The uint is widened to double with no loss, because every uint up to 4294967295 fits
			// within a double's 53-bit mantissa.
			LuaInterface.LuaDLL.lua_pushnumber(L, orderOfArrival);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index OrderOfArrival on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AdditionalTransform(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCAffineTransform additionalTransform = ((ObneBex.CCNode)obj).AdditionalTransform;
			// AdditionalTransform uses the same PushValue path as m_sTransform.
			LuaInterface.ToLua.PushValue(L, additionalTransform);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AdditionalTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Name(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			string name = ((ObneBex.CCNode)obj).Name;
			// The name is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ActionManager(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCActionManager actionManager = ((ObneBex.CCNode)obj).ActionManager;
			// The action manager is pushed as an object reference.
			LuaInterface.ToLua.PushObject(L, actionManager);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ActionManager on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Scheduler(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCScheduler scheduler = ((ObneBex.CCNode)obj).Scheduler;
			// The scheduler is pushed as an object reference.
			LuaInterface.ToLua.PushObject(L, scheduler);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scheduler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_sTransform(System.IntPtr L)
	{
		object obj = null;
		try
		{
			// Each setter receives the target object in slot 1 and the new value in slot 2,
			// matching the Lua assignment node.X = v.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The same StackTraits reader as SetTransform converts slot 2, so a non-transform
			// value raises a Lua error before the field is written.
			ObneBex.CCAffineTransform ccaffineTransform = LuaInterface.StackTraits<ObneBex.CCAffineTransform>.Check.Invoke(L, 2);
			ccnode.m_sTransform = ccaffineTransform;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_sTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HasFocus(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The new value must be a Lua boolean.
			bool hasFocus = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			ccnode.HasFocus = hasFocus;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index HasFocus on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UserData(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// ToVarObject accepts any Lua value without a type check, so UserData can hold a
			// number, a string, a table or another object.
			object userData = LuaInterface.ToLua.ToVarObject(L, 2);
			ccnode.UserData = userData;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UserObject(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// UserObject accepts any Lua value, exactly like UserData.
			object userObject = LuaInterface.ToLua.ToVarObject(L, 2);
			ccnode.UserObject = userObject;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UserObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ZOrder(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The new z order is truncated toward zero, so assigning 4.6 stores 4.
			int zOrder = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ccnode.ZOrder = zOrder;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ZOrder on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_VertexZ(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The new VertexZ is narrowed from double to float, so precision beyond float is lost
			// on assignment.
			float vertexZ = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ccnode.VertexZ = vertexZ;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index VertexZ on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Camera(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The new camera must be a CCCamera object.
			ObneBex.CCCamera camera = (ObneBex.CCCamera)LuaInterface.ToLua.CheckObject<ObneBex.CCCamera>(L, 2);
			ccnode.Camera = camera;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Camera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AdditionalTransform(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// Read through the same transform reader as SetTransform and set_m_sTransform.
			ObneBex.CCAffineTransform ccaffineTransform = LuaInterface.StackTraits<ObneBex.CCAffineTransform>.Check.Invoke(L, 2);
			ccnode.AdditionalTransform = ccaffineTransform;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AdditionalTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Name(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// CheckString reads slot 2 as a string and raises a Lua error if it cannot.
			string name = LuaInterface.ToLua.CheckString(L, 2);
			ccnode.Name = name;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ActionManager(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The value must be a CCActionManager, or the assignment fails with a Lua error.
			ObneBex.CCActionManager actionManager = (ObneBex.CCActionManager)LuaInterface.ToLua.CheckObject<ObneBex.CCActionManager>(L, 2);
			ccnode.ActionManager = actionManager;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ActionManager on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Scheduler(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ObneBex.CCNode ccnode = (ObneBex.CCNode)obj;
			// The value must be a CCScheduler, or the assignment fails with a Lua error.
			ObneBex.CCScheduler scheduler = (ObneBex.CCScheduler)LuaInterface.ToLua.CheckObject<ObneBex.CCScheduler>(L, 2);
			ccnode.Scheduler = scheduler;
			return 0;
		}
		catch (System.Exception e)
		{
			// As in the other property callbacks, a null obj here means the receiver itself was
			// nil, so the message names Scheduler.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scheduler on a nil value");
		}
	}
}
