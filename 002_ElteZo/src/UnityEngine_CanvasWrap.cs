/*
 * Registers UnityEngine.Canvas with the Lua state, with Behaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_CanvasWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Canvas), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
