/*
 * Registers ParticleSystem.Particle with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_ParticleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.Particle), null);
		L.EndClass();
	}
}
