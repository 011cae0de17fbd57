/*
 * Registers the RectTransform.Axis enum with Lua, adding nothing between BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_RectTransform_AxisWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RectTransform.Axis));
		L.EndEnum();
	}
}
