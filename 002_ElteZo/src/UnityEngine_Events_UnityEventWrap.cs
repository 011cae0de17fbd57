/*
 * Registers UnityEngine.Events.UnityEvent with Lua, with UnityEventBase as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent), typeof(UnityEngine.Events.UnityEventBase));
		L.EndClass();
	}
}
