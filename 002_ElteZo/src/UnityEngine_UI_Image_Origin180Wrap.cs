/*
 * Registers the Image.Origin180 enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_Image_Origin180Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Image.Origin180));
		L.EndEnum();
	}
}
