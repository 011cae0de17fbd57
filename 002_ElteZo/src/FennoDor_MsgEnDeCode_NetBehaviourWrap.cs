/*
 * Registers MsgEnDeCode.NetBehaviour with Lua under base YMNetwork, adding no members.
 */
using LuaInterface;

public class FennoDor_MsgEnDeCode_NetBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FennoDor.MsgEnDeCode.NetBehaviour), typeof(ElteZo.YMNetwork));
		L.EndClass();
	}
}
