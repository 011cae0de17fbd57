/*
 * Registers UnityEngine.EventSystems.AbstractEventData with the Lua state over System.Object,
 * adding no members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_AbstractEventDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.AbstractEventData), typeof(System.Object));
		L.EndClass();
	}
}
