/*
 * Registers ParticleSystem.SizeBySpeedModule with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_SizeBySpeedModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.SizeBySpeedModule), null);
		L.EndClass();
	}
}
