using LuaInterface;

/// <summary>
/// Registers BinaryPatchUtility with Lua as a memberless class derived from System.Object.
/// </summary>
public class FramePlugins_BsDiff_BinaryPatchUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.BsDiff.BinaryPatchUtility), typeof(System.Object));
		L.EndClass();
	}
}
