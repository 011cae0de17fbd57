/*
 * Registers UnityEngine.SystemInfo with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_SystemInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SystemInfo), null);
		L.EndClass();
	}
}
