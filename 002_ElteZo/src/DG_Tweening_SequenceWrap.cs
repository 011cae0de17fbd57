/*
 * Registers Sequence in the LuaState with Tween as its base and no members.
 */
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Sequence), typeof(DG.Tweening.Tween));
		L.EndClass();
	}
}
