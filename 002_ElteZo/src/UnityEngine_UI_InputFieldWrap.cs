/// <summary>
/// Exposes three nested enums and two nested event classes of Unity's UI InputField to Lua scripts
/// through the LuaInterface binding layer. Each wrapper's static Register opens an enum or class
/// table on the LuaState, adds entries that point at static callbacks, and then closes the table.
/// Enum members are exposed as getter callbacks that push the matching value onto the Lua stack,
/// and IntToEnum turns a Lua number back into the enum. The event wrappers expose only a
/// parameterless constructor and a string conversion. Register has to run on a LuaState before Lua
/// code can reach any of these names.
/// </summary>
public class UnityEngine_UI_InputField_CharacterValidationWrap {
	public static void Register(LuaInterface.LuaState L) {
		// BeginEnum and EndEnum bracket the registrations, so each RegVar and RegFunction between
		// them is added to this enum's table. Passing null as the setter registers no write
		// callback for the member.
		L.BeginEnum(typeof(UnityEngine.UI.InputField.CharacterValidation));
		L.RegVar("None", get_None, null);
		L.RegVar("Integer", get_Integer, null);
		L.RegVar("Decimal", get_Decimal, null);
		L.RegVar("Alphanumeric", get_Alphanumeric, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("EmailAddress", get_EmailAddress, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Once the table is built, these assignments point the generic type-check and push hooks
		// for CharacterValidation at the local CheckType and Push. Generic binding code handling
		// this enum then goes through this wrapper.
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.CharacterValidation>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.CharacterValidation>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.InputField.CharacterValidation arg) {
		LuaInterface.ToLua.Push(L, arg);
	}

	/// <summary>
	/// Delegates to CheckEnumType with this enum's Type and reports whether the Lua value at stack
	/// index pos can be read as CharacterValidation.
	/// </summary>
	static bool CheckType(System.IntPtr L, int pos) {
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.InputField.CharacterValidation), L, pos);
	}

	/// <summary>
	/// The attribute marks the static method as a LuaCSFunction callback called from native Lua
	/// code. The returned int is the number of results left on the Lua stack, here the one pushed
	/// enum value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.None);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Integer(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.Integer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Decimal(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.Decimal);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Alphanumeric(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.Alphanumeric);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.Name);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EmailAddress(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.CharacterValidation.EmailAddress);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// lua_tonumber reads argument 1 as a double and gives 0 when it is not a number. The cast
		// to int then truncates toward zero, so 2.9 becomes 2 and a missing argument becomes 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// A C# cast to an enum accepts any int. A number with no matching member, such as 99,
		// still produces an enum value holding 99 rather than raising an error.
		UnityEngine.UI.InputField.CharacterValidation o = (UnityEngine.UI.InputField.CharacterValidation)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}

/// <summary>
/// Follows the same layout as the CharacterValidation wrapper, applied to InputType: three getters,
/// IntToEnum, and the check and push hooks.
/// </summary>
public class UnityEngine_UI_InputField_InputTypeWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(UnityEngine.UI.InputField.InputType));
		L.RegVar("Standard", get_Standard, null);
		L.RegVar("AutoCorrect", get_AutoCorrect, null);
		L.RegVar("Password", get_Password, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.InputType>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.InputType>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.InputField.InputType arg) {
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos) {
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.InputField.InputType), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Standard(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.InputType.Standard);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoCorrect(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.InputType.AutoCorrect);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Password(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.InputType.Password);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// This is the same conversion as CharacterValidation's IntToEnum, so an argument of 1.5
		// truncates to 1 before the cast.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.InputType o = (UnityEngine.UI.InputField.InputType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}

/// <summary>
/// Wraps LineType with the same pattern: three getters, IntToEnum, and the generic hooks set after
/// EndEnum.
/// </summary>
public class UnityEngine_UI_InputField_LineTypeWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(UnityEngine.UI.InputField.LineType));
		L.RegVar("SingleLine", get_SingleLine, null);
		L.RegVar("MultiLineSubmit", get_MultiLineSubmit, null);
		L.RegVar("MultiLineNewline", get_MultiLineNewline, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.LineType>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.LineType>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.InputField.LineType arg) {
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos) {
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.InputField.LineType), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SingleLine(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.LineType.SingleLine);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MultiLineSubmit(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.LineType.MultiLineSubmit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MultiLineNewline(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.LineType.MultiLineNewline);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// A non-numeric argument reads as 0, which then casts to whichever LineType member has
		// value 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.LineType o = (UnityEngine.UI.InputField.LineType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}

public class UnityEngine_UI_InputField_OnChangeEventWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Registers OnChangeEvent with UnityEvent<string> as its base type. Only New and
		// __tostring are added here, and __tostring reuses ToLua.op_ToString so Lua's tostring
		// works on instances.
		L.BeginClass(typeof(UnityEngine.UI.InputField.OnChangeEvent), typeof(UnityEngine.Events.UnityEvent<string>));
		L.RegFunction("New", _CreateUnityEngine_UI_InputField_OnChangeEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_InputField_OnChangeEvent(System.IntPtr L) {
		try {
			// lua_gettop returns how many arguments Lua passed, which makes New() with no
			// arguments the only accepted form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0) {
				UnityEngine.UI.InputField.OnChangeEvent obj = new UnityEngine.UI.InputField.OnChangeEvent();
				// Pushes the new instance onto the Lua stack, and returning 1 hands it back as the
				// single result.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				// Any argument makes count nonzero, including an explicit nil, and the call raises
				// a Lua error naming the constructor instead of ignoring the extra values.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.UI.InputField.OnChangeEvent.New");
			}
		} catch (System.Exception e) {
			// An exception from construction or pushing is caught here and passed to
			// toluaL_exception, whose return value becomes the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

/// <summary>
/// SubmitEvent mirrors OnChangeEvent with the same base type, the same zero-argument New and the
/// same error handling. Only the constructed type and the error message differ.
/// </summary>
public class UnityEngine_UI_InputField_SubmitEventWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(UnityEngine.UI.InputField.SubmitEvent), typeof(UnityEngine.Events.UnityEvent<string>));
		L.RegFunction("New", _CreateUnityEngine_UI_InputField_SubmitEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_InputField_SubmitEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// As in OnChangeEvent, a call with any argument falls through to the error branch.
			if (count == 0) {
				UnityEngine.UI.InputField.SubmitEvent obj = new UnityEngine.UI.InputField.SubmitEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.UI.InputField.SubmitEvent.New");
			}
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
