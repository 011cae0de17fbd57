/*
 * Forwards renderer visibility changes for any camera to the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class VisibleNotifier : EventNotifier
	{
		public void OnBecameInvisible()
		{
			this.binder.proxy.OnBecameInvisible();
		}

		public void OnBecameVisible()
		{
			this.binder.proxy.OnBecameVisible();
		}
	}
}
