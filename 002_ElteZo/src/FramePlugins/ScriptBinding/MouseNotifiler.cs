/*
 * Relays Unity's seven mouse messages for this object's collider, from press and drag to hover and
 * release, to matching proxy methods.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class MouseNotifiler : EventNotifier
	{
		public void OnMouseDown()
		{
			this.binder.proxy.OnMouseDown();
		}

		public void OnMouseDrag()
		{
			this.binder.proxy.OnMouseDrag();
		}

		public void OnMouseEnter()
		{
			this.binder.proxy.OnMouseEnter();
		}

		public void OnMouseExit()
		{
			this.binder.proxy.OnMouseExit();
		}

		public void OnMouseOver()
		{
			this.binder.proxy.OnMouseOver();
		}

		public void OnMouseUp()
		{
			this.binder.proxy.OnMouseUp();
		}

		/// <summary>
		/// Unity sends this only when the button is released over the same collider that was
		/// pressed.
		/// </summary>
		public void OnMouseUpAsButton()
		{
			this.binder.proxy.OnMouseUpAsButton();
		}
	}
}
