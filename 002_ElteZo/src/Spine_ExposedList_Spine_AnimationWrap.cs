/*
 * Registers ExposedList of Spine.Animation with Lua, based on List of Animation and passed the
 * name ExposedList_Spine_Animation, adding no members.
 */
using LuaInterface;

public class Spine_ExposedList_Spine_AnimationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.ExposedList<Spine.Animation>), typeof(System.Collections.Generic.List<Spine.Animation>), "ExposedList_Spine_Animation");
		L.EndClass();
	}
}
