/*
 * Registers the Scrollbar.Direction enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Scrollbar_DirectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Scrollbar.Direction));
		L.EndEnum();
	}
}
