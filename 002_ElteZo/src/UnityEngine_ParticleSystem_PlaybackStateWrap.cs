/*
 * Registers ParticleSystem.PlaybackState with the Lua state, passing null as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_PlaybackStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.PlaybackState), null);
		L.EndClass();
	}
}
