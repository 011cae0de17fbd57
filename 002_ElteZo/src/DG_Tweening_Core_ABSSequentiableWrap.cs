/*
 * Registers ABSSequentiable in the LuaState with System.Object as its base and no members.
 */
using LuaInterface;

public class DG_Tweening_Core_ABSSequentiableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.ABSSequentiable), typeof(System.Object));
		L.EndClass();
	}
}
