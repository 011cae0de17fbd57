/*
 * Registers UnityEngine.Coroutine with Lua, with YieldInstruction as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_CoroutineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Coroutine), typeof(UnityEngine.YieldInstruction));
		L.EndClass();
	}
}
