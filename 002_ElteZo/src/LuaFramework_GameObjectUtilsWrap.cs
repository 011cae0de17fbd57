using LuaInterface;

public class LuaFramework_GameObjectUtilsWrap
{
	public static void Register(LuaState L)
	{
		// Registers GameObjectUtils with Lua with no base type and no members.
		L.BeginClass(typeof(LuaFramework.GameObjectUtils), null);
		L.EndClass();
	}
}
