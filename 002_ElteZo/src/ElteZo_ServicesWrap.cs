/*
 * Registers Services with Lua with no base type and no members.
 */
using LuaInterface;

public class ElteZo_ServicesWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.Services), null);
		L.EndClass();
	}
}
