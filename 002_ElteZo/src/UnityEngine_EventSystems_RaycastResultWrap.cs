/*
 * Registers UnityEngine.EventSystems.RaycastResult with Lua, passing null as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_RaycastResultWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.RaycastResult), null);
		L.EndClass();
	}
}
