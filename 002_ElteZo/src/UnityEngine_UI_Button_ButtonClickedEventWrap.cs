/*
 * Registers Button.ButtonClickedEvent with the Lua state, with UnityEvent as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Button.ButtonClickedEvent), typeof(UnityEngine.Events.UnityEvent));
		L.EndClass();
	}
}
