/*
 * Registers SystemManager with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_SystemManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SystemManager), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
