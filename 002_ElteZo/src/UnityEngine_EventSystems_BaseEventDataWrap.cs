/*
 * Registers UnityEngine.EventSystems.BaseEventData with Lua, with AbstractEventData as base,
 * adding no members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_BaseEventDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.BaseEventData), typeof(UnityEngine.EventSystems.AbstractEventData));
		L.EndClass();
	}
}
