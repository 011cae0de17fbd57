/*
 * Registers UnityEngine.AudioBehaviour with the Lua state, with Behaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_AudioBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AudioBehaviour), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
