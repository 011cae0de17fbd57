/*
 * Registers Item.DefaultDialogUtils with Lua under System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_DefaultDialogUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.DefaultDialogUtils), typeof(System.Object));
		L.EndClass();
	}
}
