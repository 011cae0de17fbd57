/*
 * Registers Dropdown.OptionDataList with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_Dropdown_OptionDataListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown.OptionDataList), typeof(System.Object));
		L.EndClass();
	}
}
