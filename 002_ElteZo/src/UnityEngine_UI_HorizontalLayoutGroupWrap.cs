/*
 * Registers UnityEngine.UI.HorizontalLayoutGroup with the Lua state, with
 * HorizontalOrVerticalLayoutGroup as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_HorizontalLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.HorizontalLayoutGroup), typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
		L.EndClass();
	}
}
