/*
 * Registers CustomPassEvent in the LuaState with MonoBehaviour as its base and no members.
 */
using LuaInterface;

public class CustomPassEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CustomPassEvent), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
