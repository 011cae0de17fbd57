/*
 * Registers UGUIExt with Lua with no base type and no members.
 */
using LuaInterface;

public class ElteZo_UGUIExtWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.UGUIExt), null);
		L.EndClass();
	}
}
