/*
 * Registers the PointerEventData.InputButton enum with Lua, adding nothing between BeginEnum and
 * EndEnum.
 */
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventData_InputButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.EventSystems.PointerEventData.InputButton));
		L.EndEnum();
	}
}
