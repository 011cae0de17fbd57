/*
 * Registers UnityEngine.UI.Image with the Lua state, with MaskableGraphic as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_ImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.MaskableGraphic));
		L.EndClass();
	}
}
