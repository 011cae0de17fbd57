/*
 * Registers SDKManager with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_SDKManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SDKManager), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
