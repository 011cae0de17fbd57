/*
 * Registers UnityEngine.UI.HorizontalOrVerticalLayoutGroup with the Lua state, with LayoutGroup as
 * base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
		L.EndClass();
	}
}
