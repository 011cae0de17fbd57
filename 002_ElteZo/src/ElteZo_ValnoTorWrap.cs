/*
 * Registers ValnoTor with Lua under base ServiceBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_ValnoTorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.ValnoTor), typeof(ElteZo.ServiceBehaviour));
		L.EndClass();
	}
}
