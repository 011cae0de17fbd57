/*
 * Registers System.DateTime with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class System_DateTimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.DateTime), null);
		L.EndClass();
	}
}
