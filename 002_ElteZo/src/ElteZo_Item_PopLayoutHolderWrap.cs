/*
 * Registers Item.PopLayoutHolder with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_Item_PopLayoutHolderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Item.PopLayoutHolder), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
