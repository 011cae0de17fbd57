using LuaInterface;

/// <summary>
/// Registers TypedNumber with Lua as a memberless class derived from System.Object.
/// </summary>
public class GameFrameLua_TypedNumberWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.TypedNumber), typeof(System.Object));
		L.EndClass();
	}
}
