/*
 * Registers UnityEngine.Collider with the Lua state, with Component as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_ColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collider), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
