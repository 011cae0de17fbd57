/*
 * Registers UnityEngine.Random with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_RandomWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Random), null);
		L.EndClass();
	}
}
