/*
 * Registers ParticleSystem.LimitVelocityOverLifetimeModule with the Lua state, passing null as
 * base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_LimitVelocityOverLifetimeModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule), null);
		L.EndClass();
	}
}
