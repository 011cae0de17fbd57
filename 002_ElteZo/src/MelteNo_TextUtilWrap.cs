/*
 * Registers MelteNo.TextUtil with Lua as a System.Object subclass, exposing no members.
 */
using LuaInterface;

public class MelteNo_TextUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.TextUtil), typeof(System.Object));
		L.EndClass();
	}
}
