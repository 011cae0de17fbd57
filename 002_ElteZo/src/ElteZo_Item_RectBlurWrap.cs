/*
 * Registers Item.RectBlur with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_RectBlurWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.RectBlur), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
