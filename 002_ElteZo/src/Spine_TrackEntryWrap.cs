/*
 * Registers Spine.TrackEntry with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class Spine_TrackEntryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.TrackEntry), typeof(System.Object));
		L.EndClass();
	}
}
