/*
 * Registers ElteZo.ExternalPrefab.AttachMode as a Lua enum with read-only Reset, Local and World
 * entries plus an IntToEnum converter. It then installs type-check and push hooks, so generic
 * tolua code handles this enum through CheckType and Push below.
 */
using LuaInterface;
using System;

public class ElteZo_ExternalPrefab_AttachModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ElteZo.ExternalPrefab.AttachMode));
		L.RegVar("Reset", new LuaCSFunction(ElteZo_ExternalPrefab_AttachModeWrap.get_Reset), null);
		L.RegVar("Local", new LuaCSFunction(ElteZo_ExternalPrefab_AttachModeWrap.get_Local), null);
		L.RegVar("World", new LuaCSFunction(ElteZo_ExternalPrefab_AttachModeWrap.get_World), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(ElteZo_ExternalPrefab_AttachModeWrap.IntToEnum));
		L.EndEnum();
		// TypeTraits and StackTraits are static per enum type, so setting them here affects every
		// generic check and push of AttachMode in the process.
		TypeTraits<ElteZo.ExternalPrefab.AttachMode>.Check = new Func<IntPtr, int, bool>(ElteZo_ExternalPrefab_AttachModeWrap.CheckType);
		StackTraits<ElteZo.ExternalPrefab.AttachMode>.Push = new Action<IntPtr, ElteZo.ExternalPrefab.AttachMode>(ElteZo_ExternalPrefab_AttachModeWrap.Push);
	}

	private static void Push(IntPtr L, ElteZo.ExternalPrefab.AttachMode arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(ElteZo.ExternalPrefab.AttachMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Reset(IntPtr L)
	{
		ToLua.Push(L, ElteZo.ExternalPrefab.AttachMode.Reset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Local(IntPtr L)
	{
		ToLua.Push(L, ElteZo.ExternalPrefab.AttachMode.Local);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_World(IntPtr L)
	{
		ToLua.Push(L, ElteZo.ExternalPrefab.AttachMode.World);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// There is no argument check: lua_tonumber gives 0 for a non-number, and the cast accepts
		// any int. For example, 7 yields an AttachMode 7 that matches none of the named entries.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		ElteZo.ExternalPrefab.AttachMode arg2 = (ElteZo.ExternalPrefab.AttachMode)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
