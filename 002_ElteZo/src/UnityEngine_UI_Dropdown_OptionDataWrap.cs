/*
 * Registers Dropdown.OptionData with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_Dropdown_OptionDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown.OptionData), typeof(System.Object));
		L.EndClass();
	}
}
