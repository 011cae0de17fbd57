/*
 * Forwards the 2D collision enter, stay and exit messages to matching methods on the binder's
 * proxy, with the Collision2D data unchanged.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class Collision2DNotifier : EventNotifier
	{
		public void OnCollisionEnter2D(Collision2D p)
		{
			this.binder.proxy.OnCollisionEnter2D(p);
		}

		public void OnCollisionStay2D(Collision2D p)
		{
			this.binder.proxy.OnCollisionStay2D(p);
		}

		public void OnCollisionExit2D(Collision2D p)
		{
			this.binder.proxy.OnCollisionExit2D(p);
		}
	}
}
