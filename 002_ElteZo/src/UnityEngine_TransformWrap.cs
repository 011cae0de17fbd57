/*
 * Registers UnityEngine.Transform with the Lua state, with Component as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_TransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component));
		L.EndClass();
	}
}
