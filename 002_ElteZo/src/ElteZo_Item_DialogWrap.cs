/*
 * Registers Item.Dialog with Lua under base PopLayout, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_DialogWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.Dialog), typeof(ElteZo.Item.PopLayout));
		L.EndClass();
	}
}
