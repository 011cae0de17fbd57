/*
 * Registers UnityEngine.PlayerPrefs with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_PlayerPrefsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.PlayerPrefs), null);
		L.EndClass();
	}
}
