/*
 * Registers UnityEngine.UI.ContentSizeFitter with the Lua state, with UIBehaviour as base, adding
 * no members.
 */
using LuaInterface;

public class UnityEngine_UI_ContentSizeFitterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ContentSizeFitter), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
