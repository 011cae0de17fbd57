/*
 * Registers UnityEvent of float with Lua over UnityEventBase, named UnityEvent_float, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_floatWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<System.Single>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_float");
		L.EndClass();
	}
}
