/*
 * Registers UnityEngine.RectTransformUtility with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_RectTransformUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectTransformUtility), null);
		L.EndClass();
	}
}
