/*
 * Registers UnityEngine.Random.State with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_Random_StateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Random.State), null);
		L.EndClass();
	}
}
