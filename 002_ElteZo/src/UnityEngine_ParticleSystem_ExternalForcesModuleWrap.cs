/*
 * Registers ParticleSystem.ExternalForcesModule with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_ExternalForcesModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ExternalForcesModule), null);
		L.EndClass();
	}
}
