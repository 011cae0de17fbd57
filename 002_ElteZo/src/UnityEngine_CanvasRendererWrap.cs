/*
 * Registers UnityEngine.CanvasRenderer with the Lua state, with Component as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_CanvasRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CanvasRenderer), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
