/*
 * Registers the nested AnimationPair in Lua with no base type and no members.
 */
using LuaInterface;

public class Spine_AnimationStateData_AnimationPairWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationStateData.AnimationPair), null);
		L.EndClass();
	}
}
