using System;
using System.Collections.Generic;

namespace RENTANIX
{
	/// <summary>
	/// UEvent的监听列表：同一个方法只登记一次，AddListenerOnce登记的监听执行一次后自动移除
	/// </summary>
	[Serializable]
	public abstract class BaseUEvent<TCall> where TCall : Delegate
	{
		// Runtime listeners only: not serialized, so an instantiated copy starts with none.
		[NonSerialized]
		private List<TCall> _calls = new List<TCall>();
		[NonSerialized]
		private List<TCall> _onceCalls = new List<TCall>();

		private List<TCall> calls
		{
			get
			{
				if (_calls == null)
				{
					_calls = new List<TCall>();
				}
				return _calls;
			}
		}

		private List<TCall> onceCalls
		{
			get
			{
				if (_onceCalls == null)
				{
					_onceCalls = new List<TCall>();
				}
				return _onceCalls;
			}
		}

		public void AddListener(TCall call)
		{
			if (call != null && !calls.Contains(call))
			{
				calls.Add(call);
			}
		}

		/// <summary>
		/// 添加只执行一次的监听
		/// </summary>
		public void AddListenerOnce(TCall call)
		{
			if (call != null && !calls.Contains(call))
			{
				calls.Add(call);
				onceCalls.Add(call);
			}
		}

		public void RemoveListener(TCall call)
		{
			calls.Remove(call);
			onceCalls.Remove(call);
		}

		public void RemoveAllListeners()
		{
			calls.Clear();
			onceCalls.Clear();
		}

		public bool HasListener()
		{
			return calls.Count > 0;
		}

		/// <summary>
		/// A copy of the listeners, so a listener may add or remove listeners while the event runs.
		/// </summary>
		protected TCall[] GetCalls()
		{
			return calls.ToArray();
		}

		/// <summary>
		/// Whether call is still listening. A once listener is removed here, just before it runs;
		/// one removed by an earlier listener of the same Invoke does not run.
		/// </summary>
		protected bool BeginCall(TCall call)
		{
			if (!calls.Contains(call))
			{
				return false;
			}
			if (onceCalls.Remove(call))
			{
				calls.Remove(call);
			}
			return true;
		}
	}
}
