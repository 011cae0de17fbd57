/*
 * Registers TweenBlendDriver with Lua as a System.Object class, adding none of its methods here.
 */
using LuaInterface;

public class TweenBlendDriverWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TweenBlendDriver), typeof(System.Object));
		L.EndClass();
	}
}
