/*
 * Registers SDKManager.SdkInitCallback with Lua under System.Object, adding no members.
 */
using LuaInterface;

public class ElteZo_SDKManager_SdkInitCallbackWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ElteZo.SDKManager.SdkInitCallback), typeof(System.Object));
		L.EndClass();
	}
}
