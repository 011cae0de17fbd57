/// <summary>
/// Exposes three C# types to Lua through the tolua binding layer: a constructible class, a static
/// function table, and a UI behaviour with both instance and static methods. Each Register call
/// brackets its registrations between a Begin call and the matching End call on the state. Every
/// callback reads its arguments off the Lua stack and forwards them to the C# member. It then
/// pushes any result and returns how many values it pushed. Overloads are chosen by argument count
/// and, where counts tie, by the Lua-side argument types. C# exceptions are caught and turned into
/// Lua errors.
/// </summary>
public class ElteZo_VelleRexWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type is the base, so Lua lookups of members not registered here fall through
		// to the bindings for System.Object.
		L.BeginClass(typeof(ElteZo.VelleRex), typeof(System.Object));
		// New is the Lua-side constructor; only the parameterless form is bound, so calling it
		// with any argument raises an error.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateElteZo_VelleRex));
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which AOT-compiled Mono builds
	/// need before the method can be handed to the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateElteZo_VelleRex(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, e.g. 0 for VelleRex.New().
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ElteZo.VelleRex obj = new ElteZo.VelleRex();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack as the
				// result.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.VelleRex.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns the C# exception into a Lua error so it does not unwind through the native Lua
			// frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
public class ElteZo_PriraLinWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers a static table named PriraLin, so Lua calls these with a dot, not a colon.
		L.BeginStaticLibs("PriraLin");
		// Each name is bound to the wrapper of the same name below, which forwards to the matching
		// static method on ElteZo.PriraLin.
		L.RegFunction("ToBase64String", ToBase64String);
		L.RegFunction("FromBase64String", FromBase64String);
		L.RegFunction("LoadFileToLuaString", LoadFileToLuaString);
		L.RegFunction("ConvertTextAssetToLuaString", ConvertTextAssetToLuaString);
		L.RegFunction("getCrcFromTextAsset", getCrcFromTextAsset);
		L.RegFunction("ReadAllBytes", ReadAllBytes);
		L.RegFunction("Encrypt", Encrypt);
		L.RegFunction("Decrypt", Decrypt);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToBase64String(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument was passed, so an
			// extra argument is rejected rather than ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String o = ElteZo.PriraLin.ToBase64String(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FromBase64String(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String o = ElteZo.PriraLin.FromBase64String(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFileToLuaString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The result is a LuaByteBuffer, which Push sends to Lua as a raw byte string, so
			// binary content is not treated as text.
			LuaInterface.LuaByteBuffer o = ElteZo.PriraLin.LoadFileToLuaString(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ConvertTextAssetToLuaString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if the first argument is not a TextAsset userdata.
			UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)LuaInterface.ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
			LuaInterface.LuaByteBuffer o = ElteZo.PriraLin.ConvertTextAssetToLuaString(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getCrcFromTextAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)LuaInterface.ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
			System.UInt32 o = ElteZo.PriraLin.getCrcFromTextAsset(arg0);
			// The uint is pushed as a Lua number (a double), which holds every 32-bit value
			// exactly, e.g. 4294967295 comes back unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadAllBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.Stream arg0 = (System.IO.Stream)LuaInterface.ToLua.CheckObject<System.IO.Stream>(L, 1);
			System.Byte[] o = ElteZo.PriraLin.ReadAllBytes(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Encrypt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both arguments are read as byte arrays and passed through in the same order; the
			// wrapper places no limit on their lengths.
			System.Byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			System.Byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			System.Byte[] o = ElteZo.PriraLin.Encrypt(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Decrypt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Arguments are handled exactly as in Encrypt and keep the same order.
			System.Byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			System.Byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			System.Byte[] o = ElteZo.PriraLin.Decrypt(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
public class ElteZo_YMUIBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The Lua metatable for YMUIBehaviour inherits from the one for FrameRegistBehaviour, so
		// members registered for the base are also reachable on these objects.
		L.BeginClass(typeof(ElteZo.YMUIBehaviour), typeof(ElteZo.FrameRegistBehaviour));
		L.RegFunction("InitObjectProperty", new LuaInterface.LuaCSFunction(InitObjectProperty));
		L.RegFunction("AssignGameObjectProperty", new LuaInterface.LuaCSFunction(AssignGameObjectProperty));
		L.RegFunction("FindGameObjectByName", new LuaInterface.LuaCSFunction(FindGameObjectByName));
		L.RegFunction("SetBindersModel", new LuaInterface.LuaCSFunction(SetBindersModel));
		L.RegFunction("GetChild", new LuaInterface.LuaCSFunction(GetChild));
		L.RegFunction("FindTransform", new LuaInterface.LuaCSFunction(FindTransform));
		// __eq makes Lua's == go through UnityEngine.Object equality instead of userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitObjectProperty(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument means an instance call such as ui:InitObjectProperty(); two means the
			// static overload. A call like ui:InitObjectProperty(go) therefore also lands in the
			// static branch, with ui as the first argument.
			if (count == 1)
			{
				ElteZo.YMUIBehaviour obj = (ElteZo.YMUIBehaviour)LuaInterface.ToLua.CheckObject<ElteZo.YMUIBehaviour>(L, 1);
				obj.InitObjectProperty();
				// Returns 0 because the method is void and nothing is pushed.
				return 0;
			}
			else if (count == 2)
			{
				// ToVarObject accepts any Lua value as the target, so only the second argument is
				// type-checked.
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				ElteZo.YMUIBehaviour.InitObjectProperty(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMUIBehaviour.InitObjectProperty");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AssignGameObjectProperty(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads with the same count are told apart by the type at position 2; CheckTypes
			// with two type parameters checks positions 2 and 3.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.GameObject>>(L, 2))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				System.Collections.Generic.List<UnityEngine.GameObject> arg1 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.ToObject(L, 2);
				// The two-argument forms pass null for the PropertyInfo array. For example, a call
				// with (target, goList) takes this branch and calls the three-parameter method
				// with null.
				ElteZo.YMUIBehaviour.AssignGameObjectProperty(arg0, arg1, null);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 2))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 2);
				ElteZo.YMUIBehaviour.AssignGameObjectProperty(arg0, arg1, null);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.GameObject>, System.Reflection.PropertyInfo[]>(L, 2))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				System.Collections.Generic.List<UnityEngine.GameObject> arg1 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.ToObject(L, 2);
				// ToObjectArray converts the third Lua argument into a PropertyInfo array.
				System.Reflection.PropertyInfo[] arg2 = LuaInterface.ToLua.ToObjectArray<System.Reflection.PropertyInfo>(L, 3);
				ElteZo.YMUIBehaviour.AssignGameObjectProperty(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, System.Reflection.PropertyInfo[]>(L, 2))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 2);
				System.Reflection.PropertyInfo[] arg2 = LuaInterface.ToLua.ToObjectArray<System.Reflection.PropertyInfo>(L, 3);
				ElteZo.YMUIBehaviour.AssignGameObjectProperty(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count or type combination, such as a number in position 2, raises a
				// Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMUIBehaviour.AssignGameObjectProperty");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindGameObjectByName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.List<UnityEngine.GameObject> arg1 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			UnityEngine.GameObject o = ElteZo.YMUIBehaviour.FindGameObjectByName(arg0, arg1);
			// PushSealed pushes the value with the GameObject metatable directly, which is valid
			// because GameObject is sealed.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBindersModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ElteZo.YMUIBehaviour obj = (ElteZo.YMUIBehaviour)LuaInterface.ToLua.CheckObject<ElteZo.YMUIBehaviour>(L, 1);
			// The model is checked against the IObservableModel interface, so any userdata whose
			// C# object implements it passes.
			FramePlugins.IObservableModel arg0 = (FramePlugins.IObservableModel)LuaInterface.ToLua.CheckObject<FramePlugins.IObservableModel>(L, 2);
			obj.SetBindersModel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChild(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both overloads take two arguments, so the type at position 1 decides. A colon call
			// on a YMUIBehaviour picks the instance method, and a Transform picks the static one.
			// The YMUIBehaviour test runs first.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<ElteZo.YMUIBehaviour, System.String>(L, 1))
			{
				ElteZo.YMUIBehaviour obj = (ElteZo.YMUIBehaviour)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = obj.GetChild(arg0);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Transform, System.String>(L, 1))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = ElteZo.YMUIBehaviour.GetChild(arg0, arg1);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.YMUIBehaviour.GetChild");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = ElteZo.YMUIBehaviour.FindTransform(arg0, arg1);
			// Transform uses the general Push rather than PushSealed, since Transform is not
			// sealed and a RectTransform is also a Transform.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; the cast throws if either side is not a
			// UnityEngine.Object, and the catch below reports that to Lua.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so its overloaded == is used, under
			// which a destroyed object compares equal to null.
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
