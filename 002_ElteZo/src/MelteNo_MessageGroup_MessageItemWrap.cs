/*
 * Registers the nested MessageGroup.MessageItem with Lua, with no base type and no members.
 */
using LuaInterface;

public class MelteNo_MessageGroup_MessageItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.MessageGroup.MessageItem), null);
		L.EndClass();
	}
}
