/*
 * Registers UnityEngine.ParticleSystem with the Lua state, with Component as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
