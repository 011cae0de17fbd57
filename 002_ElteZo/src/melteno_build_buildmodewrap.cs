/*
 * Exposes the BuildMode enum to Lua as a table of six read-only named values plus an IntToEnum
 * converter. Register must run on the LuaState before scripts use the enum. It also installs
 * CheckType and Push into the generic TypeTraits and StackTraits hooks, so other bound methods can
 * check and push BuildMode values.
 */
using System;
using LuaInterface;

public class MelteNo_Build_BuildModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(MelteNo.Build.BuildMode));
		// A null setter makes each field read-only from Lua. Each getter pushes one enum value and
		// returns 1, the count of results.
		L.RegVar("None", new LuaCSFunction(get_None), null);
		L.RegVar("Dev", new LuaCSFunction(get_Dev), null);
		L.RegVar("Test", new LuaCSFunction(get_Test), null);
		L.RegVar("Preview", new LuaCSFunction(get_Preview), null);
		L.RegVar("Release", new LuaCSFunction(get_Release), null);
		L.RegVar("FenvaDex", new LuaCSFunction(get_FenvaDex), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
		// Without these hooks, generic binding code would have no BuildMode-specific way to check
		// or push the type.
		TypeTraits<MelteNo.Build.BuildMode>.Check = CheckType;
		StackTraits<MelteNo.Build.BuildMode>.Push = Push;
	}

	static void Push(IntPtr L, MelteNo.Build.BuildMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(MelteNo.Build.BuildMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dev(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.Dev);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Test(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.Test);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Preview(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.Preview);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Release(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.Release);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FenvaDex(IntPtr L)
	{
		ToLua.Push(L, MelteNo.Build.BuildMode.FenvaDex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// For a non-number argument, lua_tonumber yields 0. The cast truncates, so 2.7 becomes 2.
		// The enum cast has no range check, so an integer matching no named member still comes
		// back as a BuildMode.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		MelteNo.Build.BuildMode o = (MelteNo.Build.BuildMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
