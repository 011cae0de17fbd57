using LuaInterface;

/// <summary>
/// Registers LuaDevicesInfoProvider with Lua as a memberless class derived from System.Object.
/// </summary>
public class GameFrameLua_LuaDevicesInfoProviderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaDevicesInfoProvider), typeof(System.Object));
		L.EndClass();
	}
}
