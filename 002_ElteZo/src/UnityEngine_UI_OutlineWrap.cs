/*
 * Registers UnityEngine.UI.Outline with the Lua state, with Shadow as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_OutlineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Outline), typeof(UnityEngine.UI.Shadow));
		L.EndClass();
	}
}
