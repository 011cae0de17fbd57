/*
 * Registers the STAGE_STEP enum with Lua, adding no values here.
 */
using LuaInterface;

public class ElteZo_STAGE_STEPWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ElteZo.STAGE_STEP));
		L.EndEnum();
	}
}
