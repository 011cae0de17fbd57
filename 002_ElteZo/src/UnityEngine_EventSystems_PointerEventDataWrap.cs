/*
 * Registers UnityEngine.EventSystems.PointerEventData with Lua, with BaseEventData as base, adding
 * no members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.PointerEventData), typeof(UnityEngine.EventSystems.BaseEventData));
		L.EndClass();
	}
}
