/*
 * Registers UnityEngine.Renderer with the Lua state, with Component as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_RendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Renderer), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
