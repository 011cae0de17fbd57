/*
 * Forwards Unity's fixed-timestep FixedUpdate to the binder's proxy on every physics step.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class FixedUpdateNotifier : EventNotifier
	{
		protected void FixedUpdate()
		{
			this.binder.proxy.FixedUpdate();
		}
	}
}
