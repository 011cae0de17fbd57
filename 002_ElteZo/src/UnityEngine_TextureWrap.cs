/*
 * Registers UnityEngine.Texture with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_TextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Texture), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
