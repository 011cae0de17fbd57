/*
 * Registers UnityEvent of string with Lua over UnityEventBase, named UnityEvent_string, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.String>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_string");
		L.EndClass();
	}
}
