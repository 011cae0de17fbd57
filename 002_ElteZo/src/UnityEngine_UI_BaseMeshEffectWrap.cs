/*
 * Registers UnityEngine.UI.BaseMeshEffect with the Lua state, with UIBehaviour as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_BaseMeshEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.EndClass();
	}
}
