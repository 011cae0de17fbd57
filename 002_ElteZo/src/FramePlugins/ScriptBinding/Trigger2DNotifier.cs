/*
 * Relays the 2D trigger enter, stay and exit messages, with the other Collider2D, to matching
 * methods on the binder's proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class Trigger2DNotifier : EventNotifier
	{
		public void OnTriggerEnter2D(Collider2D p)
		{
			this.binder.proxy.OnTriggerEnter2D(p);
		}

		public void OnTriggerStay2D(Collider2D p)
		{
			this.binder.proxy.OnTriggerStay2D(p);
		}

		public void OnTriggerExit2D(Collider2D p)
		{
			this.binder.proxy.OnTriggerExit2D(p);
		}
	}
}
