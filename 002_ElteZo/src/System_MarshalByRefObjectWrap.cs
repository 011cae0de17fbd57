/// <summary>
/// Exposes System.MarshalByRefObject to Lua: Register declares it with System.Object as base and
/// binds three instance methods plus __tostring between BeginClass and EndClass. Each callback
/// checks the exact argument count, takes the receiver from stack slot 1, calls the .NET method,
/// pushes one result and returns 1. Any exception is passed to toluaL_exception rather than left to
/// escape the callback.
/// </summary>
public class System_MarshalByRefObjectWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(System.MarshalByRefObject), typeof(System.Object));
		L.RegFunction("CreateObjRef", new LuaInterface.LuaCSFunction(CreateObjRef));
		L.RegFunction("GetLifetimeService", new LuaInterface.LuaCSFunction(GetLifetimeService));
		L.RegFunction("InitializeLifetimeService", new LuaInterface.LuaCSFunction(InitializeLifetimeService));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateObjRef(System.IntPtr L) {
		try {
			// Exactly two values are required: the receiver plus one System.Type.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.MarshalByRefObject obj = (System.MarshalByRefObject)LuaInterface.ToLua.CheckObject<System.MarshalByRefObject>(L, 1);
			// The second Lua argument must resolve to a System.Type, which is passed to
			// CreateObjRef.
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			System.Runtime.Remoting.ObjRef o = obj.CreateObjRef(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLifetimeService(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.MarshalByRefObject obj = (System.MarshalByRefObject)LuaInterface.ToLua.CheckObject<System.MarshalByRefObject>(L, 1);
			System.Object o = obj.GetLifetimeService();
			// Push is used here because the result is typed only as System.Object.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitializeLifetimeService(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.MarshalByRefObject obj = (System.MarshalByRefObject)LuaInterface.ToLua.CheckObject<System.MarshalByRefObject>(L, 1);
			System.Object o = obj.InitializeLifetimeService();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
