/*
 * Registers UnityEngine.AssetBundle with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_AssetBundleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AssetBundle), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
