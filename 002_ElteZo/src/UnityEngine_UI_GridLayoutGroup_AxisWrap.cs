/*
 * Registers the GridLayoutGroup.Axis enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_AxisWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.GridLayoutGroup.Axis));
		L.EndEnum();
	}
}
