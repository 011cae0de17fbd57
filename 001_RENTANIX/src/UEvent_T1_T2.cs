/*
 * Event with two arguments. Invoke passes both values to each listener in a snapshot, and
 * BeginCall checks each listener before it runs.
 */
using System;
using UnityEngine.Events;

namespace RENTANIX
{
	/// <summary>
	/// 两个参数的事件
	/// </summary>
	[Serializable]
	public class UEvent<T1, T2> : BaseUEvent<UnityAction<T1, T2>>
	{
		public void Invoke(T1 arg1, T2 arg2)
		{
			foreach (UnityAction<T1, T2> call in GetCalls())
			{
				if (BeginCall(call))
				{
					call(arg1, arg2);
				}
			}
		}
	}
}
