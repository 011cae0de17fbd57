/*
 * Registers YMCameraController with Lua under base QuaveTor, adding no members.
 */
using LuaInterface;

public class ElteZo_YMCameraControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.YMCameraController), typeof(ElteZo.QuaveTor));
		L.EndClass();
	}
}
