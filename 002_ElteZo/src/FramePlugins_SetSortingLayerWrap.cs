using LuaInterface;

/// <summary>
/// Registers SetSortingLayer with Lua as a memberless class derived from MonoBehaviour.
/// </summary>
public class FramePlugins_SetSortingLayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.SetSortingLayer), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
