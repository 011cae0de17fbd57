/*
 * Registers UnityEngine.Handheld with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_HandheldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Handheld), null);
		L.EndClass();
	}
}
