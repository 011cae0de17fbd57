/*
 * Registers Utility.CommonFunction with Lua with no base type or members.
 */
using LuaInterface;

public class ElteZo_Utility_CommonFunctionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Utility.CommonFunction), null);
		L.EndClass();
	}
}
