/*
 * Registers the System.IO.FileMode enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class System_IO_FileModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(System.IO.FileMode));
		L.EndEnum();
	}
}
