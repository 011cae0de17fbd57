/*
 * Registers SettingBase<GraphicsSetting> with Lua as SettingBase_ElteZo_GraphicsSetting, base
 * SettingBaseAttribute, adding no members.
 */
using LuaInterface;

public class ElteZo_SettingBase_ElteZo_GraphicsSettingWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SettingBase<ElteZo.GraphicsSetting>), typeof(ElteZo.SettingBaseAttribute), "SettingBase_ElteZo_GraphicsSetting");
		L.EndClass();
	}
}
