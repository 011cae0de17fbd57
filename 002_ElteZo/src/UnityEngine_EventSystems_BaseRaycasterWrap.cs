/*
 * Registers UnityEngine.EventSystems.BaseRaycaster with Lua, with UIBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_BaseRaycasterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.BaseRaycaster), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
