/*
 * Registers System.ComponentModel.Component with Lua, with MarshalByRefObject as base, adding no
 * members.
 */
using LuaInterface;

public class System_ComponentModel_ComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.ComponentModel.Component), typeof(System.MarshalByRefObject));
		L.EndClass();
	}
}
