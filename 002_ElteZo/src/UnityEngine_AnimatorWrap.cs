/*
 * Registers UnityEngine.Animator with the Lua state, with Behaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_AnimatorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Animator), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
