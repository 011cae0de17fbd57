/*
 * Registers ParticleSystem.MainModule with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_MainModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.MainModule), null);
		L.EndClass();
	}
}
