/*
 * Registers UnityEngine.Font with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_FontWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Font), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
