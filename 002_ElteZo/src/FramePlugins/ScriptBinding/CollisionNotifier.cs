using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	/// <summary>
	/// Forwards the 3D collision enter, stay and exit messages to matching methods on the binder's
	/// proxy, with the Collision data unchanged.
	/// </summary>
	public class CollisionNotifier : EventNotifier
	{
        public void OnCollisionEnter(Collision p)
		{
			this.binder.proxy.OnCollisionEnter(p);
		}

        public void OnCollisionStay(Collision p)
		{
			this.binder.proxy.OnCollisionStay(p);
		}

        public void OnCollisionExit(Collision p)
		{
			this.binder.proxy.OnCollisionExit(p);
		}
	}
}
