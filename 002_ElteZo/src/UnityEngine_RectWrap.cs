/*
 * Registers UnityEngine.Rect with the Lua state, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_RectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rect), null);
		L.EndClass();
	}
}
