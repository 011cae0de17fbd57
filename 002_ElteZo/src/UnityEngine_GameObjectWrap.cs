/*
 * Registers UnityEngine.GameObject with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
