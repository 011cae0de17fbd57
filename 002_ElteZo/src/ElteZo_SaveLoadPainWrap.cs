/*
 * Registers SaveLoadPain with Lua under base MonoBehaviour, adding no members.
 */
using LuaInterface;

public class ElteZo_SaveLoadPainWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SaveLoadPain), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
