/*
 * Registers Spine's AnimationStateData in Lua, with no members exposed.
 */
using LuaInterface;

public class Spine_AnimationStateDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationStateData), typeof(System.Object));
		L.EndClass();
	}
}
