/*
 * Registers GameObjectPoolManager.PooledObject with Lua under base MonoBehaviour, adding no
 * members.
 */
using LuaInterface;

public class ElteZo_GameObjectPoolManager_PooledObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.GameObjectPoolManager.PooledObject), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
