// Stand-in for the SDK's performance monitoring agent (ApmAgent.Init, called by ElteZo/SDKManager).
// Monitoring is not rebuilt: Init only notes that it was asked for.
public static class ApmAgent
{
	public static bool IsInitialized { get; private set; }

	public static void Init()
	{
		IsInitialized = true;
		UnityEngine.Debug.Log("ApmAgent stand-in: performance monitoring is not available here");
	}
}
