/*
 * Registers Spine.SkeletonData with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class Spine_SkeletonDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.SkeletonData), typeof(System.Object));
		L.EndClass();
	}
}
