/*
 * Exposes the CCTouchMode enum to Lua through ToLua. Register adds both members as read-only
 * fields and an IntToEnum converter, then installs this enum's check and push hooks. Each callback
 * returns one Lua result.
 */
using System;
using LuaInterface;

public class ObneBex_CCNode_CCTouchModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ObneBex.CCNode.CCTouchMode));
		// The null setters make these fields read-only from Lua.
		L.RegVar("AllAtOnce", get_AllAtOnce, null);
		L.RegVar("OneByOne", get_OneByOne, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are what generic marshaling calls for this enum type.
		TypeTraits<ObneBex.CCNode.CCTouchMode>.Check = CheckType;
		StackTraits<ObneBex.CCNode.CCTouchMode>.Push = Push;
	}

	static void Push(IntPtr L, ObneBex.CCNode.CCTouchMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(ObneBex.CCNode.CCTouchMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllAtOnce(IntPtr L)
	{
		ToLua.Push(L, ObneBex.CCNode.CCTouchMode.AllAtOnce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OneByOne(IntPtr L)
	{
		ToLua.Push(L, ObneBex.CCNode.CCTouchMode.OneByOne);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double and the cast truncates it, so 2.7 becomes 2.
		ObneBex.CCNode.CCTouchMode arg0 = (ObneBex.CCNode.CCTouchMode)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
