/*
 * Registers Spine.AnimationState with the Lua state as a class over System.Object, adding no
 * members.
 */
using LuaInterface;

public class Spine_AnimationStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationState), typeof(System.Object));
		L.EndClass();
	}
}
