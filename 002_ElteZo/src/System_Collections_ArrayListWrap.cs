/*
 * Registers System.Collections.ArrayList with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class System_Collections_ArrayListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.ArrayList), typeof(System.Object));
		L.EndClass();
	}
}
