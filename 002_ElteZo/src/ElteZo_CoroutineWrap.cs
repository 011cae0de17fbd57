/// <summary>
/// Exposes ElteZo.Coroutine to Lua through ToLua. Register binds static functions, instance methods
/// and three read-only properties into a Lua class. Each callback reads its arguments from the Lua
/// stack, calls the coroutine, pushes any result and returns how many values it pushed. Any .NET
/// exception is caught and turned into a Lua error by toluaL_exception rather than escaping the
/// callback.
/// </summary>
public class ElteZo_CoroutineWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Everything registered before EndClass goes into the Coroutine class table, with
		// System.Object as its base.
		L.BeginClass(typeof(ElteZo.Coroutine), typeof(System.Object));
		L.RegFunction("WaitForNumberOfFrames", new LuaInterface.LuaCSFunction(WaitForNumberOfFrames));
		L.RegFunction("WaitForSeconds", new LuaInterface.LuaCSFunction(WaitForSeconds));
		L.RegFunction("StartCoroutine", new LuaInterface.LuaCSFunction(StartCoroutine));
		L.RegFunction("Run", new LuaInterface.LuaCSFunction(Run));
		L.RegFunction("RunUntilIsFinished", new LuaInterface.LuaCSFunction(RunUntilIsFinished));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The setter is null, so IsFinished, IsSuspended and LastException can be read but not
		// assigned from Lua.
		L.RegVar("IsFinished", new LuaInterface.LuaCSFunction(get_IsFinished), null);
		L.RegVar("IsSuspended", new LuaInterface.LuaCSFunction(get_IsSuspended), null);
		L.RegVar("LastException", new LuaInterface.LuaCSFunction(get_LastException), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WaitForNumberOfFrames(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double and the cast drops any fraction, so 2.7 frames
			// becomes 2.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Collections.IEnumerator o = ElteZo.Coroutine.WaitForNumberOfFrames(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WaitForSeconds(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The double is narrowed to float, so very precise second values lose some precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Collections.IEnumerator o = ElteZo.Coroutine.WaitForSeconds(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartCoroutine(System.IntPtr L) {
		try {
			// The argument count picks the overload, since the exception handler is optional.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.Collections.IEnumerator arg0 = LuaInterface.ToLua.CheckIter(L, 1);
				// With only an iterator given, null is passed as the exception handler.
				ElteZo.Coroutine o = ElteZo.Coroutine.StartCoroutine(arg0, null);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2) {
				System.Collections.IEnumerator arg0 = LuaInterface.ToLua.CheckIter(L, 1);
				// The second Lua argument must be convertible to an EventHandler for
				// CoroutineExceptionEventArgs, or CheckDelegate raises an error.
				System.EventHandler<ElteZo.CoroutineExceptionEventArgs> arg1 = (System.EventHandler<ElteZo.CoroutineExceptionEventArgs>)LuaInterface.ToLua.CheckDelegate<System.EventHandler<ElteZo.CoroutineExceptionEventArgs>>(L, 2);
				ElteZo.Coroutine o = ElteZo.Coroutine.StartCoroutine(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Zero or more than two arguments raise a Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.Coroutine.StartCoroutine");
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Run(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error unless argument 1 is a Coroutine, so calling with a dot
			// instead of a colon fails here.
			ElteZo.Coroutine obj = (ElteZo.Coroutine)LuaInterface.ToLua.CheckObject<ElteZo.Coroutine>(L, 1);
			obj.Run();
			// Nothing is pushed, so Lua receives no return values.
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RunUntilIsFinished(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ElteZo.Coroutine obj = (ElteZo.Coroutine)LuaInterface.ToLua.CheckObject<ElteZo.Coroutine>(L, 1);
			obj.RunUntilIsFinished();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsFinished(System.IntPtr L) {
		// o is declared outside the try so the catch can pass it to toluaL_exception along with
		// the nil-index message.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The type check happens in this cast, and a failure is reported through the catch
			// below.
			ElteZo.Coroutine obj = (ElteZo.Coroutine)o;
			bool ret = obj.IsFinished;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsFinished on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsSuspended(System.IntPtr L) {
		// Follows the same pattern as get_IsFinished, reading IsSuspended instead.
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Coroutine obj = (ElteZo.Coroutine)o;
			bool ret = obj.IsSuspended;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSuspended on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LastException(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ElteZo.Coroutine obj = (ElteZo.Coroutine)o;
			System.Exception ret = obj.LastException;
			// The exception is pushed as a userdata object, so Lua scripts can inspect it like any
			// other wrapped .NET object.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LastException on a nil value");
		}
	}
}
