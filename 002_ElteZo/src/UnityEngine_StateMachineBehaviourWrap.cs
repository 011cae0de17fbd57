/*
 * Registers UnityEngine.StateMachineBehaviour with the Lua state, with ScriptableObject as base,
 * adding no members.
 */
using LuaInterface;

public class UnityEngine_StateMachineBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.StateMachineBehaviour), typeof(UnityEngine.ScriptableObject));
		L.EndClass();
	}
}
