/*
 * Exposes ElteZo.Stage.LuaScreen to Lua through tolua, registered with UIScreen as its base. SetUp
 * hands any Lua value to the screen, GetLuaBehaviour returns its LuaBehaviourProxy, and __eq
 * compares two screens as Unity objects. Each callback turns .NET exceptions into Lua errors and
 * returns the number of values it pushed.
 */
using System;
using LuaInterface;

public class ElteZo_Stage_LuaScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Stage.LuaScreen), typeof(ElteZo.UIScreen), null);
		L.RegFunction("SetUp", new LuaCSFunction(ElteZo_Stage_LuaScreenWrap.SetUp));
		L.RegFunction("GetLuaBehaviour", new LuaCSFunction(ElteZo_Stage_LuaScreenWrap.GetLuaBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(ElteZo_Stage_LuaScreenWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ElteZo.Stage.LuaScreen luaScreen = (ElteZo.Stage.LuaScreen)ToLua.CheckObject<ElteZo.Stage.LuaScreen>(L, 1);
			// ToVarObject accepts any Lua value, such as a number, string, table, nil or userdata,
			// and converts it to object without a type check. SetUp receives whatever arrives.
			object para = ToLua.ToVarObject(L, 2);
			luaScreen.SetUp(para);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLuaBehaviour(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ElteZo.Stage.LuaScreen luaScreen = (ElteZo.Stage.LuaScreen)ToLua.CheckObject<ElteZo.Stage.LuaScreen>(L, 1);
			LuaFramework.LuaBehaviourProxy luaBehaviour = luaScreen.GetLuaBehaviour();
			// One value, the proxy, is pushed, so the Lua call returns it.
			ToLua.PushObject(L, luaBehaviour);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed screen as equal to nil, and a non-Unity
			// argument fails at the cast above.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
		return result;
	}
}
