/*
 * Registers Item.ImageText with Lua under base UI Text, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_ImageTextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.ImageText), typeof(UnityEngine.UI.Text));
		L.EndClass();
	}
}
