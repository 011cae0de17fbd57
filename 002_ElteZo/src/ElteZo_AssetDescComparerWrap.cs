/*
 * Registers AssetDescComparer with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_AssetDescComparerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.AssetDescComparer), typeof(System.Object));
		L.EndClass();
	}
}
