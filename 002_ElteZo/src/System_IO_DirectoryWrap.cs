/*
 * Registers System.IO.Directory with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class System_IO_DirectoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.IO.Directory), null);
		L.EndClass();
	}
}
