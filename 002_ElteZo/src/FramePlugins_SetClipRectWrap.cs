using LuaInterface;

/// <summary>
/// Registers SetClipRect with Lua as a memberless class derived from MonoBehaviour.
/// </summary>
public class FramePlugins_SetClipRectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.SetClipRect), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
