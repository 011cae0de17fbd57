/*
 * Registers DropdownEx in the LuaState with UI Dropdown as its base and no members.
 */
using LuaInterface;

public class DropdownExWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DropdownEx), typeof(UnityEngine.UI.Dropdown));
		L.EndClass();
	}
}
