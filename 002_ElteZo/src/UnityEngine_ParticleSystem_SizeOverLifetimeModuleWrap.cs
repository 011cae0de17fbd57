/*
 * Registers ParticleSystem.SizeOverLifetimeModule with the Lua state, passing null as base, adding
 * no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_SizeOverLifetimeModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.SizeOverLifetimeModule), null);
		L.EndClass();
	}
}
