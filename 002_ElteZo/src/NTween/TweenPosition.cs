/*
 * Moves the GameObject's local position in a straight line: the base tweener passes an eased
 * factor, and 0 gives from, 1 gives to.
 */
using UnityEngine;

namespace NTween
{
	/// <summary>
	/// Tweens the local position from from to to.
	/// </summary>
	public class TweenPosition : UITweener
	{
		public Vector3 from;
		public Vector3 to;

		Vector3 value
		{
			get { return transform.localPosition; }
			set { transform.localPosition = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from + (to - from) * factor;
		}

		public override void SetStartToCurrentValue() { from = value; }

		public override void SetEndToCurrentValue() { to = value; }
	}
}
