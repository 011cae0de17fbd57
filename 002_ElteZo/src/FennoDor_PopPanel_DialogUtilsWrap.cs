/*
 * Registers PopPanel.DialogUtils with Lua under base System.Object, adding no members.
 */
using LuaInterface;

public class FennoDor_PopPanel_DialogUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FennoDor.PopPanel.DialogUtils), typeof(System.Object));
		L.EndClass();
	}
}
