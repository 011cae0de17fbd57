/*
 * Registers MelteNo.SequenceFrameAnim with Lua under MonoBehaviour, exposing no members.
 */
using LuaInterface;

public class MelteNo_SequenceFrameAnimWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.SequenceFrameAnim), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
