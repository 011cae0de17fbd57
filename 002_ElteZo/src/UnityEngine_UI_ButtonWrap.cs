/*
 * Registers UnityEngine.UI.Button with the Lua state, with Selectable as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_ButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Button), typeof(UnityEngine.UI.Selectable));
		L.EndClass();
	}
}
