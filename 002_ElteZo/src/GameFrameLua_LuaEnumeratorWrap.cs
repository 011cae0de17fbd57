using LuaInterface;

/// <summary>
/// Registers LuaEnumerator with Lua as a memberless class derived from System.Object.
/// </summary>
public class GameFrameLua_LuaEnumeratorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaEnumerator), typeof(System.Object));
		L.EndClass();
	}
}
