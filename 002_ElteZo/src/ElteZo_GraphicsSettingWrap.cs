/*
 * Registers GraphicsSetting with Lua under base SettingBase<GraphicsSetting>, adding no members.
 */
using LuaInterface;

public class ElteZo_GraphicsSettingWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.GraphicsSetting), typeof(ElteZo.SettingBase<ElteZo.GraphicsSetting>));
		L.EndClass();
	}
}
