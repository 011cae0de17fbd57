/*
 * Event without arguments. Invoke runs a snapshot of the listeners and skips any listener removed
 * during the same Invoke. A once-listener is dropped before it runs.
 */
using System;
using UnityEngine.Events;

namespace RENTANIX
{
	/// <summary>
	/// 无参数事件，也可用 += 和 -= 添加和移除监听
	/// </summary>
	[Serializable]
	public class UEvent : BaseUEvent<UnityAction>
	{
		public void Invoke()
		{
			foreach (UnityAction call in GetCalls())
			{
				if (BeginCall(call))
				{
					call();
				}
			}
		}

		/// <summary>
		/// Both operators return the same instance, so e += call only adds a listener to e.
		/// </summary>
		public static UEvent operator +(UEvent e, UnityAction call)
		{
			e.AddListener(call);
			return e;
		}

		public static UEvent operator -(UEvent e, UnityAction call)
		{
			e.RemoveListener(call);
			return e;
		}
	}
}
