using LuaInterface;

/// <summary>
/// Registers LuaGameSystem with Lua as a memberless class derived from SystemManager.
/// </summary>
public class GameFrameLua_LuaGameSystemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaGameSystem), typeof(ElteZo.SystemManager));
		L.EndClass();
	}
}
