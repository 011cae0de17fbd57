/*
 * Exposes a network state handler to Lua scripts through ToLua. Register declares the class once,
 * mapping Lua names to the static callbacks below and pairing two boolean properties with getter
 * and setter callbacks. Each method callback checks the exact argument count, resolves the
 * receiver from stack slot 1, forwards to the instance and turns any thrown exception into a Lua
 * error. No state is kept here; all state lives in the handler instance.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds FennoDor.NetWork.NetworkStateHandler into Lua through ToLua. Each callback reads its
/// arguments from the Lua stack and returns the number of values it pushed back, so 0 means nothing
/// is returned to the script.
/// </summary>
public class FennoDor_NetWork_NetworkStateHandlerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the Lua class, and the RegFunction and RegVar calls that follow attach
		// to it only until EndClass closes it, so new members must be registered between the two.
		L.BeginClass(typeof(FennoDor.NetWork.NetworkStateHandler), typeof(System.Object), null);
		L.RegFunction("AddListener", new LuaCSFunction(AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(RemoveListener));
		L.RegFunction("RemoveAllListener", new LuaCSFunction(RemoveAllListener));
		L.RegFunction("NotifyReplayStart", new LuaCSFunction(NotifyReplayStart));
		L.RegFunction("NotifyReplayLoginSuccess", new LuaCSFunction(NotifyReplayLoginSuccess));
		L.RegFunction("NotifyConnectSuc", new LuaCSFunction(NotifyConnectSuc));
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("HandleReconnect", new LuaCSFunction(HandleReconnect));
		L.RegFunction("NotifyState", new LuaCSFunction(NotifyState));
		L.RegFunction("clearPopPanel", new LuaCSFunction(clearPopPanel));
		L.RegFunction("hasPopPanel", new LuaCSFunction(hasPopPanel));
		L.RegFunction("ReConnect", new LuaCSFunction(ReConnect));
		L.RegFunction("LuaReconnect", new LuaCSFunction(LuaReconnect));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("Quit", new LuaCSFunction(Quit));
		L.RegFunction("PopNetPanel", new LuaCSFunction(PopNetPanel));
		// Lua builds instances through New rather than a C# constructor call, so scripts write
		// NetworkStateHandler.New().
		L.RegFunction("New", new LuaCSFunction(_CreateFennoDor_NetWork_NetworkStateHandler));
		// Routing the __tostring metamethod to op_ToString makes tostring(obj) in Lua produce the
		// C# object's string form.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes the getter first and the setter second; both properties carry booleans
		// only.
		L.RegVar("EnableReconnect", new LuaCSFunction(get_EnableReconnect), new LuaCSFunction(set_EnableReconnect));
		L.RegVar("IsReconnect", new LuaCSFunction(get_IsReconnect), new LuaCSFunction(set_IsReconnect));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFennoDor_NetWork_NetworkStateHandler(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments the script passed. New() gives 0 and builds an
			// instance; New(x) gives 1 and falls through to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FennoDor.NetWork.NetworkStateHandler obj = new FennoDor.NetWork.NetworkStateHandler();
				// PushObject wraps the new instance for Lua, and the 1 returned tells Lua one
				// value is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FennoDor.NetWork.NetworkStateHandler.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so obj:AddListener(l) puts obj in slot 1 and l in
			// slot 2. A dot call such as obj.AddListener(l) passes only one value and fails the
			// count.
			ToLua.CheckArgsCount(L, 2);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// The listener must already be a C# object implementing ElteZo.IReconnection. A plain
			// Lua table fails CheckObject and never reaches AddListener.
			ElteZo.IReconnection arg0 = (ElteZo.IReconnection)ToLua.CheckObject<ElteZo.IReconnection>(L, 2);
			obj.AddListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// This takes the same two arguments as AddListener, and the listener must be the same
			// C# object that was added for the handler to find it.
			ElteZo.IReconnection arg0 = (ElteZo.IReconnection)ToLua.CheckObject<ElteZo.IReconnection>(L, 2);
			obj.RemoveListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListener(IntPtr L)
	{
		try
		{
			// Only the receiver is passed, so a count of 1 is required; any extra argument makes
			// the call fail.
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.RemoveAllListener();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyReplayStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// NotifyReplayStart and the forwarders after it follow one pattern: a receiver-only
			// count check, a checked receiver lookup, then a call with no arguments.
			obj.NotifyReplayStart();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyReplayLoginSuccess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.NotifyReplayLoginSuccess();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyConnectSuc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.NotifyConnectSuc();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleReconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.HandleReconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyState(IntPtr L)
	{
		try
		{
			// The count must be exactly 3, so obj:NotifyState(s) fails. An explicit
			// obj:NotifyState(s, nil) passes, because an explicit nil still occupies a stack slot.
			ToLua.CheckArgsCount(L, 3);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// The state is checked as a boxed ElteZo.EConnectState object, so a bare Lua number
			// is rejected unless ToLua already represents it as that enum.
			ElteZo.EConnectState arg0 = (ElteZo.EConnectState)ToLua.CheckObject(L, 2, typeof(ElteZo.EConnectState));
			// ToVarObject accepts any Lua value as the payload, including nil, so the handler may
			// receive a null arg1.
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.NotifyState(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearPopPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.clearPopPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasPopPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// This is the only method wrapper that returns a value. The bool is pushed as a Lua
			// boolean and the count of 1 hands it back to the script.
			bool result = obj.hasPopPanel();
			LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			// ReConnect and LuaReconnect are separate methods on the handler, and each wrapper
			// forwards only to its own.
			obj.ReConnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaReconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.LuaReconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Quit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.Quit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PopNetPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)ToLua.CheckObject<FennoDor.NetWork.NetworkStateHandler>(L, 1);
			obj.PopNetPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnableReconnect(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read to the
		// exception helper.
		object o = null;

		try
		{
			// ToObject does no type check, so a receiver of the wrong type fails at the cast on
			// the next line. A nil receiver yields null and fails when the property is read; both
			// failures end in the catch.
			o = ToLua.ToObject(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)o;
			bool ret = obj.EnableReconnect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and the message are handed over so a nil receiver can be reported as an
			// indexing error on EnableReconnect instead of a bare C# exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableReconnect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsReconnect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)o;
			bool ret = obj.IsReconnect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsReconnect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnableReconnect(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is resolved and cast before the value is checked, so a bad receiver is
			// reported ahead of a bad value.
			o = ToLua.ToObject(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)o;
			// luaL_checkboolean requires slot 2 to be a Lua boolean; a number or string raises an
			// error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableReconnect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableReconnect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsReconnect(IntPtr L)
	{
		object o = null;

		try
		{
			// The IsReconnect setter repeats the EnableReconnect setter step for step, with the
			// same receiver handling and boolean check.
			o = ToLua.ToObject(L, 1);
			FennoDor.NetWork.NetworkStateHandler obj = (FennoDor.NetWork.NetworkStateHandler)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsReconnect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// A nil receiver is reported here as an indexing error on IsReconnect, using the same
			// helper call as the getter.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsReconnect on a nil value");
		}
	}
}
