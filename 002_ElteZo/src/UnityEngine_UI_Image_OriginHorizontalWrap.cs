/*
 * Registers the Image.OriginHorizontal enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Image_OriginHorizontalWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.OriginHorizontal));
		L.EndEnum();
	}
}
