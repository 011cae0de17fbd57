/*
 * Registers FrameRegistBehaviour with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_FrameRegistBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.FrameRegistBehaviour), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
