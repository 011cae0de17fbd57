/*
 * Registers UnityEngine.AsyncOperation with Lua, with YieldInstruction as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_AsyncOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AsyncOperation), typeof(UnityEngine.YieldInstruction));
		L.EndClass();
	}
}
