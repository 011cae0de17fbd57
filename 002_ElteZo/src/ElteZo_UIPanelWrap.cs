/*
 * Registers UIPanel with Lua under base YMUIBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_UIPanelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.UIPanel), typeof(ElteZo.YMUIBehaviour));
		L.EndClass();
	}
}
