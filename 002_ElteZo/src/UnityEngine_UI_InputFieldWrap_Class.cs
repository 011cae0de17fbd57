/*
 * Registers UnityEngine.UI.InputField with the Lua state, with Selectable as base, adding no
 * members.
 */
using LuaInterface;

public class UnityEngine_UI_InputFieldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.InputField), typeof(UnityEngine.UI.Selectable));
		L.EndClass();
	}
}
