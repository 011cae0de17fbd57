/*
 * Registers the TweenerCore type with Vector3 values and VectorOptions in the LuaState, using
 * Tweener as its base. It passes an explicit class name spelled from its type arguments and adds
 * no members.
 */
using LuaInterface;

public class DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptions");
		L.EndClass();
	}
}
