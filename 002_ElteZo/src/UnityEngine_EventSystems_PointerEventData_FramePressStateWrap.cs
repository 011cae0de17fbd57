/*
 * Registers the PointerEventData.FramePressState enum with Lua, adding nothing between BeginEnum
 * and EndEnum.
 */
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventData_FramePressStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.EventSystems.PointerEventData.FramePressState));
		L.EndEnum();
	}
}
