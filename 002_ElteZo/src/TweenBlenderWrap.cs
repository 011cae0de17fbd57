/*
 * Registers TweenBlender with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class TweenBlenderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TweenBlender), typeof(System.Object));
		L.EndClass();
	}
}
