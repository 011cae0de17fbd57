/*
 * Registers the GridLayoutGroup.Corner enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_CornerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.GridLayoutGroup.Corner));
		L.EndEnum();
	}
}
