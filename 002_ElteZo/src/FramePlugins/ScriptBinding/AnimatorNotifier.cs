/*
 * Forwards Unity's animator IK and root-motion callbacks to the binder's proxy, with the layer
 * index unchanged.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class AnimatorNotifier : EventNotifier
	{
		protected void OnAnimatorIK(int layerIndex)
		{
			this.binder.proxy.OnAnimatorIK(layerIndex);
		}

		protected void OnAnimatorMove()
		{
			this.binder.proxy.OnAnimatorMove();
		}
	}
}
