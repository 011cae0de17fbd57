/*
 * Registers ParticleSystem.SubEmittersModule with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_SubEmittersModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.SubEmittersModule), null);
		L.EndClass();
	}
}
