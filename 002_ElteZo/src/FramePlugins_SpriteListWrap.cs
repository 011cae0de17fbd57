using LuaInterface;

/// <summary>
/// Registers SpriteList with Lua as a memberless class derived from MonoBehaviour.
/// </summary>
public class FramePlugins_SpriteListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.SpriteList), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
