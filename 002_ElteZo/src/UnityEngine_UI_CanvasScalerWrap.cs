/*
 * Registers UnityEngine.UI.CanvasScaler with Lua, with UIBehaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_CanvasScalerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.CanvasScaler), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
