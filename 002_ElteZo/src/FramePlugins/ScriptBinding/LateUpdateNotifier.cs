/*
 * Relays Unity's LateUpdate, which runs after all Update calls each frame, to the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class LateUpdateNotifier : EventNotifier
	{
		protected void LateUpdate()
		{
			this.binder.proxy.LateUpdate();
		}
	}
}
