/*
 * Registers UnityEngine.Profiling.Profiler with Lua, passing null as base, adding no members.
 */
using LuaInterface;

public class UnityEngine_Profiling_ProfilerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Profiling.Profiler), null);
		L.EndClass();
	}
}
