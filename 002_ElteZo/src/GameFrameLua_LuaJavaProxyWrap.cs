using LuaInterface;

/// <summary>
/// Registers LuaJavaProxy with Lua as a memberless class derived from AndroidJavaProxy.
/// </summary>
public class GameFrameLua_LuaJavaProxyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFrameLua.LuaJavaProxy), typeof(UnityEngine.AndroidJavaProxy));
		L.EndClass();
	}
}
