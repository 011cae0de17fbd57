/*
 * Registers MelteNo.MelteNoSystem with Lua under GameFrameLua.LuaGameSystem, exposing no members.
 */
using LuaInterface;

public class MelteNo_MelteNoSystemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.MelteNoSystem), typeof(GameFrameLua.LuaGameSystem));
		L.EndClass();
	}
}
