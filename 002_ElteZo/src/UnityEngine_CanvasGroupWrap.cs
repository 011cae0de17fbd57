/*
 * Registers UnityEngine.CanvasGroup with the Lua state, with Behaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_CanvasGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CanvasGroup), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
