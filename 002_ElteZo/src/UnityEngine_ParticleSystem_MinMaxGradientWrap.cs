/*
 * Registers ParticleSystem.MinMaxGradient with the Lua state, passing null as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_MinMaxGradientWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.MinMaxGradient), null);
		L.EndClass();
	}
}
