/*
 * Registers the System.IO.FileAccess enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class System_IO_FileAccessWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(System.IO.FileAccess));
		L.EndEnum();
	}
}
