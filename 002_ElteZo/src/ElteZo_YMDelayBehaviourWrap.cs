/*
 * Registers YMDelayBehaviour with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_YMDelayBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.YMDelayBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
