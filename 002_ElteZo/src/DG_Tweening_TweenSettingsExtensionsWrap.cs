/*
 * Registers TweenSettingsExtensions in the LuaState with no base type and no members.
 */
using LuaInterface;

public class DG_Tweening_TweenSettingsExtensionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.TweenSettingsExtensions), null);
		L.EndClass();
	}
}
