/*
 * Registers Native with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_NativeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Native), typeof(System.Object));
		L.EndClass();
	}
}
