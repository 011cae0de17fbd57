/*
 * Registers UnityEngine.Component with Lua, with UnityEngine.Object as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
		L.EndClass();
	}
}
