/*
 * Registers the UnityEngine.FullScreenMovieControlMode enum with Lua, adding nothing between
 * BeginEnum and EndEnum.
 */
using LuaInterface;

public class UnityEngine_FullScreenMovieControlModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FullScreenMovieControlMode));
		L.EndEnum();
	}
}
