/*
 * Registers ParticleSystem.CustomDataModule with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ParticleSystem_CustomDataModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.CustomDataModule), null);
		L.EndClass();
	}
}
