/*
 * Registers UnityEngine.UI.Dropdown with the Lua state, with Selectable as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_DropdownWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown), typeof(UnityEngine.UI.Selectable));
		L.EndClass();
	}
}
