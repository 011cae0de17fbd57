using LuaInterface;

/// <summary>
/// Registers the nested Invok type with Lua as a memberless System.Object class.
/// </summary>
public class GameFrameLua_LuaJavaInvoker_InvokWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaJavaInvoker.Invok), typeof(System.Object));
		L.EndClass();
	}
}
