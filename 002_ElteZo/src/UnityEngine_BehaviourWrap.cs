/*
 * Registers UnityEngine.Behaviour with the Lua state, with Component as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_BehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Behaviour), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
