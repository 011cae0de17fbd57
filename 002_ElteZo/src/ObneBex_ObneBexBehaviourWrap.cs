/*
 * Registers ObneBexBehaviour in Lua under MonoBehaviour, with no members exposed.
 */
using LuaInterface;

public class ObneBex_ObneBexBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ObneBex.ObneBexBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
