/*
 * Event with one argument. Invoke passes arg to each listener in a snapshot, and BeginCall checks
 * each listener before it runs.
 */
using System;
using UnityEngine.Events;

namespace RENTANIX
{
	/// <summary>
	/// 一个参数的事件
	/// </summary>
	[Serializable]
	public class UEvent<T> : BaseUEvent<UnityAction<T>>
	{
		public void Invoke(T arg)
		{
			foreach (UnityAction<T> call in GetCalls())
			{
				if (BeginCall(call))
				{
					call(arg);
				}
			}
		}
	}
}
