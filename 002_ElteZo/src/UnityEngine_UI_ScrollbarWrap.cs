/*
 * Registers UnityEngine.UI.Scrollbar with the Lua state, with Selectable as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollbarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar), typeof(UnityEngine.UI.Selectable));
		L.EndClass();
	}
}
