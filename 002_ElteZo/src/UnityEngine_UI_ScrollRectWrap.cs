/*
 * Registers UnityEngine.UI.ScrollRect with Lua, with UIBehaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollRectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ScrollRect), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
