using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 可在协程中等待的对象：yield return 它直到Done被调用；Clear复位后可放回对象池重用
	/// </summary>
	public class CustomWaitFor<T> : CustomYieldInstruction, IClearInPool where T : CustomWaitFor<T>
	{
		/// <summary>
		/// 是否已完成
		/// </summary>
		public bool isDone { get; private set; }

		/// <summary>
		/// 完成时的结果码
		/// </summary>
		public int code { get; private set; }

		public override bool keepWaiting
		{
			get { return !isDone; }
		}

		/// <summary>
		/// 完成，等待它的协程在下一帧继续
		/// </summary>
		public void Done(int code)
		{
			this.code = code;
			isDone = true;
		}

		public virtual void Clear()
		{
			isDone = false;
			code = 0;
		}
	}
}
