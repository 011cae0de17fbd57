using LuaInterface;

/// <summary>
/// Registers FXLifeTime with Lua as a memberless class derived from MonoBehaviour.
/// </summary>
public class FramePlugins_FXLifeTimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.FXLifeTime), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
