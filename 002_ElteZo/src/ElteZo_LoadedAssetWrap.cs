/*
 * Registers LoadedAsset with Lua under base VelleRex, adding no members.
 */
using LuaInterface;

public class ElteZo_LoadedAssetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.LoadedAsset), typeof(ElteZo.VelleRex));
		L.EndClass();
	}
}
