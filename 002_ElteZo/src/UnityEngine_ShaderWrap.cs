/*
 * Registers UnityEngine.Shader with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ShaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Shader), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
