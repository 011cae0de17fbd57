/*
 * Forwards changes to this transform's children and parent to the binder's proxy, including the
 * notice sent just before the parent changes.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	public class TransformChangedNotifier : EventNotifier
	{
		public void OnTransformChildrenChanged()
		{
			this.binder.proxy.OnTransformChildrenChanged();
		}

		public void OnTransformParentChanged()
		{
			this.binder.proxy.OnTransformParentChanged();
        }

		public void OnBeforeTransformParentChanged()
		{
			this.binder.proxy.OnBeforeTransformParentChanged();
		}
	}
}
