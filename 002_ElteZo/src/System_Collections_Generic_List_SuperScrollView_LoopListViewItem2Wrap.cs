/*
 * Registers List of LoopListViewItem2 with Lua over System.Object, passing the name
 * List_SuperScrollView_LoopListViewItem2, and adds no members.
 */
using LuaInterface;

public class System_Collections_Generic_List_SuperScrollView_LoopListViewItem2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<SuperScrollView.LoopListViewItem2>), typeof(System.Object), "List_SuperScrollView_LoopListViewItem2");
		L.EndClass();
	}
}
