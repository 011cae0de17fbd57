/*
 * Registers UIOverlay with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_UIOverlayWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.UIOverlay), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
