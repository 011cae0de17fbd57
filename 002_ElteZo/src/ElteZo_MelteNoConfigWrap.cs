/*
 * Registers MelteNoConfig with Lua under base FrameGameConfig, adding no members.
 */
using LuaInterface;

public class ElteZo_MelteNoConfigWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.MelteNoConfig), typeof(ElteZo.FrameGameConfig));
		L.EndClass();
	}
}
