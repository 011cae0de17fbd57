/*
 * Registers System.WeakReference with the Lua state as a System.Object class, adding no members.
 */
using LuaInterface;

public class System_WeakReferenceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.WeakReference), typeof(System.Object));
		L.EndClass();
	}
}
