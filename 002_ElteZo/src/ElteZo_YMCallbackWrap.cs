/*
 * Registers YMCallback with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_YMCallbackWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.YMCallback), typeof(System.Object));
		L.EndClass();
	}
}
