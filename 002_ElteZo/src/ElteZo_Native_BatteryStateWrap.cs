/*
 * Registers the Native.BatteryState enum with Lua, adding no values here.
 */
using LuaInterface;

public class ElteZo_Native_BatteryStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Native.BatteryState));
		L.EndEnum();
	}
}
