/*
 * Registers UnityEngine.UI.LayoutGroup with Lua, with UIBehaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutGroup), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
