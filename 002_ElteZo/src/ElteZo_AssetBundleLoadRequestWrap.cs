/*
 * Registers AssetBundleLoadRequest with Lua under base AssetLoadRequest, adding no members.
 */
using LuaInterface;

public class ElteZo_AssetBundleLoadRequestWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.AssetBundleLoadRequest), typeof(ElteZo.AssetLoadRequest));
		L.EndClass();
	}
}
