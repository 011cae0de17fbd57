/*
 * Registers GameObjectPoolManager with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_GameObjectPoolManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.GameObjectPoolManager), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
