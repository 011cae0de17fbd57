/*
 * Registers ParticleSystem.ColorOverLifetimeModule with the Lua state, passing null as base,
 * adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_ColorOverLifetimeModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ColorOverLifetimeModule), null);
		L.EndClass();
	}
}
