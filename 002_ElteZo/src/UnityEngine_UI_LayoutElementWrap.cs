/*
 * Registers UnityEngine.UI.LayoutElement with the Lua state, with UIBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutElement), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
