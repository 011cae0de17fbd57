/*
 * Registers PanelManager with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_PanelManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.PanelManager), typeof(System.Object));
		L.EndClass();
	}
}
