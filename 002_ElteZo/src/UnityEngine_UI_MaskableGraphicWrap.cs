/*
 * Registers UnityEngine.UI.MaskableGraphic with the Lua state, with Graphic as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_MaskableGraphicWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.MaskableGraphic), typeof(UnityEngine.UI.Graphic));
		L.EndClass();
	}
}
