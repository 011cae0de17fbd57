/*
 * Registers NetWork.LuaReconnectionProxy with Lua under System.Object, adding no members.
 */
using LuaInterface;

public class FennoDor_NetWork_LuaReconnectionProxyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FennoDor.NetWork.LuaReconnectionProxy), typeof(System.Object));
		L.EndClass();
	}
}
