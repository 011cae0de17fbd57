/*
 * Registers Waiting with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_WaitingWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Waiting), typeof(System.Object));
		L.EndClass();
	}
}
