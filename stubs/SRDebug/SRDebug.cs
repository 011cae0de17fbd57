// Stand-in for the SRDebugger in-game debug console (SRDebug.Init, called by MelteNo/MelteNoSystem outside
// release builds). The console is not rebuilt: Init only notes that it was asked for.
public static class SRDebug
{
	public static bool IsInitialized { get; private set; }

	public static void Init()
	{
		IsInitialized = true;
		UnityEngine.Debug.Log("SRDebug stand-in: the debug console is not available here");
	}
}
