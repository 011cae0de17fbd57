using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleTransitionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Toggle.ToggleTransition));
		L.EndEnum();
	}
}
