/*
 * Registers ParticleSystem.ShapeModule with the Lua state, passing null as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_ShapeModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ShapeModule), null);
		L.EndClass();
	}
}
