/*
 * Registers UnityEngine.RectOffset with the Lua state over System.Object, adding no members.
 */
using LuaInterface;

public class UnityEngine_RectOffsetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectOffset), typeof(System.Object));
		L.EndClass();
	}
}
