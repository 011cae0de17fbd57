/*
 * Passes CharacterController hit reports from Unity on to the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class ControllerColliderNotifier : EventNotifier
	{
		protected void OnControllerColliderHit(ControllerColliderHit p)
		{
			this.binder.proxy.OnControllerColliderHit(p);
		}
	}
}
