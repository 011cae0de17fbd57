/*
 * Registers the nested MessageGroup.Group with Lua under System.Object, exposing no members.
 */
using LuaInterface;

public class MelteNo_MessageGroup_GroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.MessageGroup.Group), typeof(System.Object));
		L.EndClass();
	}
}
