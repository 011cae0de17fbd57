/*
 * Registers Tweener in the LuaState with Tween as its base and no members.
 */
using LuaInterface;

public class DG_Tweening_TweenerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tweener), typeof(DG.Tweening.Tween));
		L.EndClass();
	}
}
