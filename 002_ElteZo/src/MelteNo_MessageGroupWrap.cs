/*
 * Registers MelteNo.MessageGroup with Lua as a System.Object subclass, exposing no members.
 */
using LuaInterface;

public class MelteNo_MessageGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.MessageGroup), typeof(System.Object));
		L.EndClass();
	}
}
