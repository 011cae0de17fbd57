/*
 * Registers the UnityEngine.NetworkReachability enum with Lua, adding nothing between BeginEnum
 * and EndEnum.
 */
using LuaInterface;

public class UnityEngine_NetworkReachabilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.NetworkReachability));
		L.EndEnum();
	}
}
