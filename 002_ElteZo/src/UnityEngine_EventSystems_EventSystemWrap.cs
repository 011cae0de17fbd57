/*
 * Registers UnityEngine.EventSystems.EventSystem with Lua, with UIBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_EventSystemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.EventSystem), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
