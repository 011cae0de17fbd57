/*
 * Registers Spine.Animation with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class Spine_AnimationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Animation), typeof(System.Object));
		L.EndClass();
	}
}
