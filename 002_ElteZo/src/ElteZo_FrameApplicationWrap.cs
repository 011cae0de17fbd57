/*
 * Registers FrameApplication with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_FrameApplicationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.FrameApplication), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
