using UnityEngine;

namespace NTween
{
	/// <summary>
	/// A callback kept in a tweener's onFinished list.
	/// </summary>
	public class EventDelegate
	{
		public delegate void Callback();

		Callback mCallback;

		public EventDelegate(Callback call)
		{
			mCallback = call;
		}

		public void Execute()
		{
			if (mCallback != null)
				mCallback();
		}
	}
}
