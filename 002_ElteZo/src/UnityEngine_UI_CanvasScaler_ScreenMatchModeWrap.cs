/*
 * Registers the CanvasScaler.ScreenMatchMode enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode));
		L.EndEnum();
	}
}
