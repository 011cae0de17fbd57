/*
 * Registers Spine.Unity.SkeletonGraphic with Lua, with MaskableGraphic as base, adding no members.
 */
using LuaInterface;

public class Spine_Unity_SkeletonGraphicWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Unity.SkeletonGraphic), typeof(UnityEngine.UI.MaskableGraphic));
		L.EndClass();
	}
}
