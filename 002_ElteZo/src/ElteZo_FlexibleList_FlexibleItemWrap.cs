/*
 * Registers FlexibleList.FlexibleItem with Lua under System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_FlexibleList_FlexibleItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.FlexibleList.FlexibleItem), typeof(System.Object));
		L.EndClass();
	}
}
