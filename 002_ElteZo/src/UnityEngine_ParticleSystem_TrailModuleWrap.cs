/*
 * Registers ParticleSystem.TrailModule with the Lua state, passing null as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_TrailModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.TrailModule), null);
		L.EndClass();
	}
}
