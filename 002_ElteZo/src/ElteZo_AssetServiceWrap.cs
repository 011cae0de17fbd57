/*
 * Registers AssetService with Lua under base BaseLoader, adding no members.
 */
using LuaInterface;

public class ElteZo_AssetServiceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.AssetService), typeof(ElteZo.BaseLoader));
		L.EndClass();
	}
}
