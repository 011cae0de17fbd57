/*
 * Registers UnityEngine.AudioSource with the Lua state, with Behaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_AudioSourceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AudioSource), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
