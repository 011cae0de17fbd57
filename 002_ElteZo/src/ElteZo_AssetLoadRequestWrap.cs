/*
 * Registers AssetLoadRequest with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_AssetLoadRequestWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.AssetLoadRequest), typeof(System.Object));
		L.EndClass();
	}
}
