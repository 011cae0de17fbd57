/*
 * Registers UnityEngine.UI.Graphic with the Lua state, with UIBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_GraphicWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
