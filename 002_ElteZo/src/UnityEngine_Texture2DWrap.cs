/*
 * Registers UnityEngine.Texture2D with the Lua state, with Texture as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_Texture2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Texture2D), typeof(UnityEngine.Texture));
		L.EndClass();
	}
}
