/*
 * Registers the CanvasScaler.ScaleMode enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_CanvasScaler_ScaleModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.CanvasScaler.ScaleMode));
		L.EndEnum();
	}
}
