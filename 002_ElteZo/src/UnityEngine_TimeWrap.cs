/*
 * Registers UnityEngine.Time with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_TimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Time), typeof(System.Object));
		L.EndClass();
	}
}
