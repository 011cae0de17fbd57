/*
 * Registers UnityEngine.Camera with the Lua state, with Behaviour as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_CameraWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Camera), typeof(UnityEngine.Behaviour));
		L.EndClass();
	}
}
