/*
 * Registers DirtyTextFilter in the LuaState with System.Object as its base and no members.
 */
using LuaInterface;

public class DirtyTextFilterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DirtyTextFilter), typeof(System.Object));
		L.EndClass();
	}
}
