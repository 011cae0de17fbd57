/*
 * Registers UnityEngine.ParticleSystem.Burst with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_BurstWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.Burst), null);
		L.EndClass();
	}
}
