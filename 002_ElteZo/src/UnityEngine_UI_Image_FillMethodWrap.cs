/*
 * Registers the Image.FillMethod enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Image_FillMethodWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.FillMethod));
		L.EndEnum();
	}
}
