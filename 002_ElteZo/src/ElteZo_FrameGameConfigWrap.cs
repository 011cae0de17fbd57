/*
 * Registers FrameGameConfig with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_FrameGameConfigWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.FrameGameConfig), typeof(System.Object));
		L.EndClass();
	}
}
