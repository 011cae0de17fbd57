/*
 * Registers SettingBaseAttribute with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_SettingBaseAttributeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SettingBaseAttribute), typeof(System.Object));
		L.EndClass();
	}
}
