/*
 * Registers ShortcutExtensions in the LuaState with no base type and no members.
 */
using LuaInterface;

public class DG_Tweening_ShortcutExtensionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.ShortcutExtensions), null);
		L.EndClass();
	}
}
