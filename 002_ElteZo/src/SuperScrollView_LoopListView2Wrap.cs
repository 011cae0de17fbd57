/*
 * Registers SuperScrollView.LoopListView2 with Lua, with MonoBehaviour as base, adding no members.
 */
using LuaInterface;

public class SuperScrollView_LoopListView2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SuperScrollView.LoopListView2), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
