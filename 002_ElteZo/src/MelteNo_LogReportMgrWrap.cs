/*
 * Registers MelteNo.LogReportMgr with Lua as a System.Object subclass, exposing no members.
 */
using LuaInterface;

public class MelteNo_LogReportMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MelteNo.LogReportMgr), typeof(System.Object));
		L.EndClass();
	}
}
