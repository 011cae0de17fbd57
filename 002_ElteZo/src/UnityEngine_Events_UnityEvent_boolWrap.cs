/*
 * Registers UnityEvent of bool with Lua over UnityEventBase, named UnityEvent_bool, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_boolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Boolean>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_bool");
		L.EndClass();
	}
}
