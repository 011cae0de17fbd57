/// <summary>
/// Exposes Unity's ParticleSystem.EmissionModule struct to Lua through the LuaInterface binding
/// layer. Register declares the class and maps Lua method names and field names to static
/// callbacks. Each callback receives the raw Lua state pointer, reads its arguments by stack slot,
/// and returns how many values it pushed. EmissionModule is a value type, so each callback that
/// calls into the module works on a copy read from slot 1 and then writes that copy back with
/// SetBack. Each callback except the constructor catches exceptions and hands them to
/// toluaL_exception, so no managed exception leaves the callback.
/// </summary>
public class UnityEngine_ParticleSystem_EmissionModuleWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, and null means no base type is given.
	/// Each RegVar pairs a getter with a setter, so reading or assigning that field on a Lua value
	/// dispatches to the matching get_ or set_ callback below.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.EmissionModule), null);
		L.RegFunction("SetBursts", new LuaInterface.LuaCSFunction(SetBursts));
		L.RegFunction("GetBursts", new LuaInterface.LuaCSFunction(GetBursts));
		L.RegFunction("SetBurst", new LuaInterface.LuaCSFunction(SetBurst));
		L.RegFunction("GetBurst", new LuaInterface.LuaCSFunction(GetBurst));
		// Lua code creates a module through New, which takes no arguments and yields a default
		// struct.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_ParticleSystem_EmissionModule));
		// String conversion is delegated to the library's generic op_ToString rather than written
		// here.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("enabled", new LuaInterface.LuaCSFunction(get_enabled), new LuaInterface.LuaCSFunction(set_enabled));
		L.RegVar("rateOverTime", new LuaInterface.LuaCSFunction(get_rateOverTime), new LuaInterface.LuaCSFunction(set_rateOverTime));
		L.RegVar("rateOverTimeMultiplier", new LuaInterface.LuaCSFunction(get_rateOverTimeMultiplier), new LuaInterface.LuaCSFunction(set_rateOverTimeMultiplier));
		L.RegVar("rateOverDistance", new LuaInterface.LuaCSFunction(get_rateOverDistance), new LuaInterface.LuaCSFunction(set_rateOverDistance));
		L.RegVar("rateOverDistanceMultiplier", new LuaInterface.LuaCSFunction(get_rateOverDistanceMultiplier), new LuaInterface.LuaCSFunction(set_rateOverDistanceMultiplier));
		L.RegVar("burstCount", new LuaInterface.LuaCSFunction(get_burstCount), new LuaInterface.LuaCSFunction(set_burstCount));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_EmissionModule(System.IntPtr L)
	{
		// No stack slots are read, so any arguments passed to New are ignored; the single pushed
		// value is a default-constructed module.
		LuaInterface.ToLua.PushValue(L, new UnityEngine.ParticleSystem.EmissionModule());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBursts(System.IntPtr L)
	{
		try
		{
			// The overload is picked by stack size, which includes self. For example,
			// em:SetBursts(arr) gives 2 and takes the first branch, while em:SetBursts(arr, 3)
			// gives 3 and passes the size as well.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmissionModule));
				// Slot 2 must convert to an array of Burst structs, or CheckStructArray fails and
				// the catch below reports it.
				UnityEngine.ParticleSystem.Burst[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.ParticleSystem.Burst>(L, 2);
				obj.SetBursts(arg0);
				// obj is a copy of the struct in slot 1. Writing it back keeps the Lua value in
				// step with the state just set on the copy.
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmissionModule));
				UnityEngine.ParticleSystem.Burst[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.ParticleSystem.Burst>(L, 2);
				// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.7
				// becomes 2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetBursts(arg0, arg1);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 0;
			}
			else
			{
				// Any other stack size, such as 1 or 4, raises a Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.ParticleSystem.EmissionModule.SetBursts");
			}
		}
		catch(System.Exception e)
		{
			// Conversion failures and exceptions thrown by Unity end up here and are raised as Lua
			// errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBursts(System.IntPtr L)
	{
		try
		{
			// Exactly two slots are allowed: self and the array that GetBursts fills.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmissionModule));
			UnityEngine.ParticleSystem.Burst[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.ParticleSystem.Burst>(L, 2);
			// The call fills arg0 and returns a count. Only that integer is pushed back to Lua.
			int o = obj.GetBursts(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBurst(System.IntPtr L)
	{
		try
		{
			// Exactly three slots are allowed: self, the burst index and the Burst value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmissionModule));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// StackTraits converts slot 3 into a Burst struct and fails if it cannot.
			UnityEngine.ParticleSystem.Burst arg1 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.Burst>.Check(L, 3);
			obj.SetBurst(arg0, arg1);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBurst(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.EmissionModule));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.ParticleSystem.Burst o = obj.GetBurst(arg0);
			// The Burst comes back as a struct value, so changing it in Lua does not touch the
			// module until it is passed to SetBurst.
			LuaInterface.ToLua.PushValue(L, o);
			// The module copy is written back even though this call only reads.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. It is still
		// null if slot 1 held nil, which fits the nil-index message.
		object o = null;

		try
		{
			// Getters use ToObject without a type check, so a wrong type in slot 1 shows up as a
			// failed cast on the next line and reaches the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			bool ret = obj.enabled;
			// Getters only read, so they push one result and skip SetBack.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rateOverTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.rateOverTime;
			// MinMaxCurve is pushed as a value, so a changed curve has to be assigned back through
			// set_rateOverTime to take effect.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rateOverTimeMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			float ret = obj.rateOverTimeMultiplier;
			// The float is widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverTimeMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rateOverDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Same pattern as rateOverTime: the curve is pushed by value.
			UnityEngine.ParticleSystem.MinMaxCurve ret = obj.rateOverDistance;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rateOverDistanceMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Widened to a Lua number, as with rateOverTimeMultiplier.
			float ret = obj.rateOverDistanceMultiplier;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverDistanceMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_burstCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			int ret = obj.burstCount;
			// Pushed as a Lua integer, not a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index burstCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Slot 2 must hold a Lua boolean; luaL_checkboolean raises an error for other types.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// Setters mutate the local copy, so SetBack is what stores the new field value into
			// the Lua-side struct.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rateOverTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Slot 2 must convert to a MinMaxCurve through StackTraits.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.rateOverTime = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rateOverTimeMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// The Lua double is narrowed to float, so very precise values lose digits.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rateOverTimeMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverTimeMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rateOverDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// The curve in slot 2 is converted the same way as in set_rateOverTime.
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = LuaInterface.StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			obj.rateOverDistance = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rateOverDistanceMultiplier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Same double-to-float narrowing as set_rateOverTimeMultiplier.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rateOverDistanceMultiplier = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rateOverDistanceMultiplier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_burstCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.EmissionModule obj = (UnityEngine.ParticleSystem.EmissionModule)o;
			// Fractional input truncates toward zero, so 3.9 sets a count of 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.burstCount = arg0;
			// Without this write-back the Lua value would keep its old burst count.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index burstCount on a nil value");
		}
	}
}
