/*
 * Registers ParticleSystem.ColorBySpeedModule with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_ColorBySpeedModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ColorBySpeedModule), null);
		L.EndClass();
	}
}
