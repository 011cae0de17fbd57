/*
 * Registers UIScreen with Lua under base UIPanel, adding no members.
 */
using LuaInterface;

public class ElteZo_UIScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.UIScreen), typeof(ElteZo.UIPanel));
		L.EndClass();
	}
}
