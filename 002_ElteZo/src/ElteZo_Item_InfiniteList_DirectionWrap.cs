/*
 * Registers the InfiniteList.Direction enum with Lua, adding no values here.
 */
using LuaInterface;

public class ElteZo_Item_InfiniteList_DirectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ElteZo.Item.InfiniteList.Direction));
		L.EndEnum();
	}
}
