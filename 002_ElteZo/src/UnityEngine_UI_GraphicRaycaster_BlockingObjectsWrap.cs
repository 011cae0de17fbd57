/*
 * Registers the GraphicRaycaster.BlockingObjects enum with Lua, adding nothing between BeginEnum
 * and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_GraphicRaycaster_BlockingObjectsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.GraphicRaycaster.BlockingObjects));
		L.EndEnum();
	}
}
