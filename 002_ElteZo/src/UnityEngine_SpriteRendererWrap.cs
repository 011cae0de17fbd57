/*
 * Registers UnityEngine.SpriteRenderer with the Lua state, with Renderer as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_SpriteRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SpriteRenderer), typeof(UnityEngine.Renderer));
		L.EndClass();
	}
}
