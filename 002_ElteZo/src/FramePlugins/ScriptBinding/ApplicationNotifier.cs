/*
 * Relays Unity's application focus, pause and quit messages to the binder's proxy, passing the
 * focus or pause flag exactly as received.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class ApplicationNotifier : EventNotifier
	{
		protected void OnApplicationFocus(bool hasFocus)
		{
			this.binder.proxy.OnApplicationFocus(hasFocus);
		}

		protected void OnApplicationPause(bool hasPause)
		{
			this.binder.proxy.OnApplicationPause(hasPause);
		}

		protected void OnApplicationQuit()
		{
			this.binder.proxy.OnApplicationQuit();
		}
	}
}
