/*
 * Registers ScrollRect.ScrollRectEvent with the Lua state, with UnityEvent of Vector2 as base,
 * adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>));
		L.EndClass();
	}
}
