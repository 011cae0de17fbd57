/*
 * Registers Scrollbar.ScrollEvent with the Lua state, with UnityEvent of float as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_Scrollbar_ScrollEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar.ScrollEvent), typeof(UnityEngine.Events.UnityEvent<System.Single>));
		L.EndClass();
	}
}
