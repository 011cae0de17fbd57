/*
 * Registers System.Collections.Hashtable with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class System_Collections_HashtableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Hashtable), typeof(System.Object));
		L.EndClass();
	}
}
