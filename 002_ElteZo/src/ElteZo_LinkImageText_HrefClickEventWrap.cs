/*
 * Registers LinkImageText.HrefClickEvent with Lua under base UnityEvent<string>, adding no
 * members.
 */
using LuaInterface;

public class ElteZo_LinkImageText_HrefClickEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.LinkImageText.HrefClickEvent), typeof(UnityEngine.Events.UnityEvent<System.String>));
		L.EndClass();
	}
}
