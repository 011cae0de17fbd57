/*
 * Registers the nested AnimationPairComparer in Lua under Object, with no members exposed.
 */
using LuaInterface;

public class Spine_AnimationStateData_AnimationPairComparerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationStateData.AnimationPairComparer), typeof(System.Object));
		L.EndClass();
	}
}
