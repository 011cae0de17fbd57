/*
 * Tweens transform.localScale: OnUpdate sets from + (to − from) × eased factor, so from (1,1,1),
 * to (2,2,2) and factor 0.5 give (1.5,1.5,1.5).
 */
using UnityEngine;

namespace NTween
{
	/// <summary>
	/// Tweens the local scale from from to to.
	/// </summary>
	public class TweenScale : UITweener
	{
		public Vector3 from = Vector3.one;
		public Vector3 to = Vector3.one;

		Vector3 value
		{
			get { return transform.localScale; }
			set { transform.localScale = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from + (to - from) * factor;
		}

		public override void SetStartToCurrentValue() { from = value; }

		public override void SetEndToCurrentValue() { to = value; }
	}
}
