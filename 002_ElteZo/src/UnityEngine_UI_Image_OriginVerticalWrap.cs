/*
 * Registers the Image.OriginVertical enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Image_OriginVerticalWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.OriginVertical));
		L.EndEnum();
	}
}
