/*
 * Registers Tween in the LuaState with ABSSequentiable as its base and no members.
 */
using LuaInterface;

public class DG_Tweening_TweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tween), typeof(DG.Tweening.Core.ABSSequentiable));
		L.EndClass();
	}
}
