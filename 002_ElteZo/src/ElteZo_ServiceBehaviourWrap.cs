/*
 * Registers ServiceBehaviour with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_ServiceBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.ServiceBehaviour), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
