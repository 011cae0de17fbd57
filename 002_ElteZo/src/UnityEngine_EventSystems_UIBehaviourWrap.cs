/*
 * Registers UnityEngine.EventSystems.UIBehaviour with Lua, with MonoBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_UIBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.UIBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
