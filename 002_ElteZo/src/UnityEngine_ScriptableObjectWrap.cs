/*
 * Registers UnityEngine.ScriptableObject with Lua, with UnityEngine.Object as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_ScriptableObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ScriptableObject), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
