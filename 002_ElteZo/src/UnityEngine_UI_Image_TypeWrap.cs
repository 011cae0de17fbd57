/*
 * Registers the Image.Type enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Image_TypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.Type));
		L.EndEnum();
	}
}
