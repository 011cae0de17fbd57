/// <summary>
/// Makes the state-machine behaviour FramePlugins.ScriptBinding.AnimatorEventDispatcher callable
/// from Lua, with UnityEngine.StateMachineBehaviour as its Lua base. The six getters share one
/// pattern: they require the instance alone in slot 1, call the parameterless method and push back
/// a string, an integer or a number. OnStateEnter and OnStateExit choose between two C# overloads
/// by the number of stack values. New builds an instance only when it gets no arguments. Every
/// callback converts a thrown exception into a Lua error through toluaL_exception.
/// </summary>
public class FramePlugins_ScriptBinding_AnimatorEventDispatcherWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ScriptBinding.AnimatorEventDispatcher), typeof(UnityEngine.StateMachineBehaviour), null);
		L.RegFunction("GetParamString", GetParamString);
		L.RegFunction("GetParamStringHash", GetParamStringHash);
		L.RegFunction("GetParamInt", GetParamInt);
		L.RegFunction("GetAction", GetAction);
		L.RegFunction("GetActionHash", GetActionHash);
		L.RegFunction("GetParamFloat", GetParamFloat);
		L.RegFunction("OnStateEnter", OnStateEnter);
		L.RegFunction("OnStateExit", OnStateExit);
		// Registered under the name New, so Lua creates instances with
		// AnimatorEventDispatcher.New().
		L.RegFunction("New", _CreateFramePlugins_ScriptBinding_AnimatorEventDispatcher);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramePlugins_ScriptBinding_AnimatorEventDispatcher(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument form is accepted; for example, New(1) has a count of 1 and
			// falls through to luaL_throw.
			if (count == 0)
			{
				FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = new FramePlugins.ScriptBinding.AnimatorEventDispatcher();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FramePlugins.ScriptBinding.AnimatorEventDispatcher.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParamString(System.IntPtr L)
	{
		try
		{
			// Exactly one value is allowed: the instance, as a colon call such as
			// d:GetParamString() passes it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			string o = obj.GetParamString();
			// The C# string becomes a Lua string, and it is the single value counted by return 1.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParamStringHash(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			int o = obj.GetParamStringHash();
			// The int is pushed as a Lua integer; GetParamInt and GetActionHash below take the
			// same path.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParamInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			int o = obj.GetParamInt();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			string o = obj.GetAction();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetActionHash(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			int o = obj.GetActionHash();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParamFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
			float o = obj.GetParamFloat();
			// The float is pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnStateEnter(System.IntPtr L)
	{
		try
		{
			// The count picks the overload. A count of 4 means self, animator, state info and
			// layer index; a count of 5 adds the AnimatorControllerPlayable.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
				UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 2);
				// AnimatorStateInfo is a struct, so it is read through StackTraits rather than
				// CheckObject.
				UnityEngine.AnimatorStateInfo arg1 = LuaInterface.StackTraits<UnityEngine.AnimatorStateInfo>.Check(L, 3);
				// luaL_checknumber returns a double, and the cast truncates toward zero, so a Lua
				// value of 1.9 becomes layer 1.
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.OnStateEnter(arg0, arg1, arg2);
				// Nothing is pushed, so the Lua call returns no values.
				return 0;
			}
			else if (count == 5)
			{
				FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
				UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 2);
				UnityEngine.AnimatorStateInfo arg1 = LuaInterface.StackTraits<UnityEngine.AnimatorStateInfo>.Check(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The playable is also a struct and is read from slot 5 the same way as the state
				// info.
				UnityEngine.Animations.AnimatorControllerPlayable arg3 = LuaInterface.StackTraits<UnityEngine.Animations.AnimatorControllerPlayable>.Check(L, 5);
				obj.OnStateEnter(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any count other than 4 or 5 raises a Lua error naming the method, for example a
				// call with only self and an animator.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FramePlugins.ScriptBinding.AnimatorEventDispatcher.OnStateEnter");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnStateExit(System.IntPtr L)
	{
		try
		{
			// Same dispatch as OnStateEnter: a count of 4 selects the three-argument overload, and
			// a count of 5 selects the one that also takes the playable.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
				UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 2);
				UnityEngine.AnimatorStateInfo arg1 = LuaInterface.StackTraits<UnityEngine.AnimatorStateInfo>.Check(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.OnStateExit(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				FramePlugins.ScriptBinding.AnimatorEventDispatcher obj = (FramePlugins.ScriptBinding.AnimatorEventDispatcher)LuaInterface.ToLua.CheckObject<FramePlugins.ScriptBinding.AnimatorEventDispatcher>(L, 1);
				UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 2);
				UnityEngine.AnimatorStateInfo arg1 = LuaInterface.StackTraits<UnityEngine.AnimatorStateInfo>.Check(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Animations.AnimatorControllerPlayable arg3 = LuaInterface.StackTraits<UnityEngine.Animations.AnimatorControllerPlayable>.Check(L, 5);
				obj.OnStateExit(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count reaches this error instead of a C# call.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FramePlugins.ScriptBinding.AnimatorEventDispatcher.OnStateExit");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity value makes the cast throw and becomes a
			// Lua error. Two Unity objects compare with Unity's == operator, under which a
			// destroyed object equals null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
