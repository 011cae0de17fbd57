/*
 * Registers MelteNo.Util.FileUtil with Lua under System.Object, exposing no members.
 */
using LuaInterface;

public class MelteNo_Util_FileUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.Util.FileUtil), typeof(System.Object));
		L.EndClass();
	}
}
