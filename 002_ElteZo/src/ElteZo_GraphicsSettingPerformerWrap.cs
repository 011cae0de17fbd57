/*
 * Registers GraphicsSettingPerformer with Lua under base GraphicSettingPerformerBase, adding no
 * members.
 */
using LuaInterface;

public class ElteZo_GraphicsSettingPerformerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.GraphicsSettingPerformer), typeof(FramePlugins.GraphicSettingPerformerBase));
		L.EndClass();
	}
}
