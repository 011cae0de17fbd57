/*
 * Forwards Unity's joint-break message, with the break force, to the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class JointBreakNotifier : EventNotifier
	{
		protected void OnJointBreak(float f)
		{
			this.binder.proxy.OnJointBreak(f);
		}
	}
}
