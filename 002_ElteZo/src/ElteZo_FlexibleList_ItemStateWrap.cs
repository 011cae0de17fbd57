/*
 * Registers the FlexibleList.ItemState enum with Lua, adding no values here.
 */
using LuaInterface;

public class ElteZo_FlexibleList_ItemStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ElteZo.FlexibleList.ItemState));
		L.EndEnum();
	}
}
