/*
 * Registers Spine.Skeleton with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class Spine_SkeletonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Skeleton), typeof(System.Object));
		L.EndClass();
	}
}
