using LuaInterface;

/// <summary>
/// Registers ScriptBehaviourBinder with Lua as a memberless class derived from MonoBehaviour,
/// exposing no methods.
/// </summary>
public class FramePlugins_ScriptBinding_ScriptBehaviourBinderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FramePlugins.ScriptBinding.ScriptBehaviourBinder), typeof(UnityEngine.MonoBehaviour));
		L.EndClass();
	}
}
