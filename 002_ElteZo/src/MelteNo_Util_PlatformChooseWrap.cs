/*
 * Registers MelteNo.Util.PlatformChoose with Lua under System.Object, exposing no members.
 */
using LuaInterface;

public class MelteNo_Util_PlatformChooseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.Util.PlatformChoose), typeof(System.Object));
		L.EndClass();
	}
}
