/*
 * Registers UnityEngine.UI.GraphicRaycaster with the Lua state, with BaseRaycaster as base, adding
 * no members.
 */
using LuaInterface;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.GraphicRaycaster), typeof(UnityEngine.EventSystems.BaseRaycaster));
		L.EndClass();
	}
}
