using LuaInterface;

/// <summary>
/// Registers LuaJavaInvoker with Lua as a memberless class derived from System.Object.
/// </summary>
public class GameFrameLua_LuaJavaInvokerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaJavaInvoker), typeof(System.Object));
		L.EndClass();
	}
}
