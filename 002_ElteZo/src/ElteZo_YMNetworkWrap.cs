/*
 * Registers YMNetwork with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_YMNetworkWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.YMNetwork), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
