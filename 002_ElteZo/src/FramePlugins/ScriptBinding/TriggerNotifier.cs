using UnityEngine;

namespace FramePlugins.ScriptBinding
{
	/// <summary>
	/// Forwards 3D trigger messages to binder.proxy. p is the other collider involved, and binder
	/// must be assigned before the first contact.
	/// </summary>
	public class TriggerNotifier : EventNotifier
	{
        /// <summary>
        /// 在对撞机或刚体开始接触另一个对撞机或刚体时调用此函数一次。
        /// </summary>
        /// <param name="p"></param>
		public void OnTriggerEnter(Collider p)
		{
			this.binder.proxy.OnTriggerEnter(p);
		}

        /// <summary>
        /// 在对撞机、其他对撞机的接触，或者在刚体、其他刚体的接触期间，每个帧调用一次此函数。
        /// </summary>
        /// <param name="p"></param>
		public void OnTriggerStay(Collider p)
		{
			this.binder.proxy.OnTriggerStay(p);
		}

        /// <summary>
        /// 在对撞机和另一对撞机的接触已停止、或刚体和另一刚体的接触已停止时调用此函数。
        /// </summary>
        /// <param name="p"></param>
		public void OnTriggerExit(Collider p)
		{
			this.binder.proxy.OnTriggerExit(p);
		}
	}
}
