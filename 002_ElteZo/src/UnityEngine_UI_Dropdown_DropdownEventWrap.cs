/*
 * Registers Dropdown.DropdownEvent with the Lua state, with UnityEvent of int as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_Dropdown_DropdownEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown.DropdownEvent), typeof(UnityEngine.Events.UnityEvent<System.Int32>));
		L.EndClass();
	}
}
