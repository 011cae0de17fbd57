/*
 * Registers UnityEngine.UI.LayoutRebuilder with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutRebuilderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutRebuilder), null);
		L.EndClass();
	}
}
