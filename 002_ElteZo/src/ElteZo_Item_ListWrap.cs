/*
 * Registers Item.List with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_ListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.List), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
