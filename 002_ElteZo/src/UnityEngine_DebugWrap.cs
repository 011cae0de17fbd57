/*
 * Registers UnityEngine.Debug with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_DebugWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Debug), null);
		L.EndClass();
	}
}
