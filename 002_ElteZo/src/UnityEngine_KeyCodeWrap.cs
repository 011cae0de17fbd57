/*
 * Registers the UnityEngine.KeyCode enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_KeyCodeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.KeyCode));
		L.EndEnum();
	}
}
