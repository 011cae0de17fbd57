/*
 * Registers UnityEngine.UI.GridLayoutGroup with Lua, with LayoutGroup as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.GridLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
		L.EndClass();
	}
}
