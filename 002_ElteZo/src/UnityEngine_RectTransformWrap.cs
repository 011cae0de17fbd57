/*
 * Registers UnityEngine.RectTransform with the Lua state, with Transform as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_RectTransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectTransform), typeof(UnityEngine.Transform));
		L.EndClass();
	}
}
