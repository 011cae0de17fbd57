/*
 * Registers the InputField.ContentType enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_ContentTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.InputField.ContentType));
		L.EndEnum();
	}
}
