/*
 * Registers DOTween in the LuaState with no base type and no members.
 */
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.DOTween), null);
		L.EndClass();
	}
}
