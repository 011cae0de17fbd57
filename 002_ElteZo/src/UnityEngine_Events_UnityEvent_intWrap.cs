/*
 * Registers UnityEvent of int with Lua over UnityEventBase, named UnityEvent_int, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_intWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Int32>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_int");
		L.EndClass();
	}
}
