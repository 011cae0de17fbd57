/*
 * Fades an object's transparency: each OnUpdate blends from and to by the eased factor and writes
 * the result to the Graphic's colour alpha, or else to the CanvasGroup's alpha. The component
 * lookup runs once, on the first read or write of value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace NTween
{
	/// <summary>
	/// Tweens the alpha of the object's Graphic (or, without one, of its CanvasGroup) from from to
	/// to.
	/// </summary>
	public class TweenAlpha : UITweener
	{
		public float from = 1f;
		public float to = 1f;

		Graphic mGraphic;
		CanvasGroup mGroup;
		bool mCached = false;

		void Cache()
		{
			mCached = true;
			mGraphic = GetComponent<Graphic>();
			if (mGraphic == null)
				mGroup = GetComponent<CanvasGroup>();
		}

		float value
		{
			get
			{
				if (!mCached) Cache();
				if (mGraphic != null) return mGraphic.color.a;
				if (mGroup != null) return mGroup.alpha;
				// With neither component found, reads give 1 and writes do nothing.
				return 1f;
			}
			set
			{
				if (!mCached) Cache();
				if (mGraphic != null)
				{
					Color c = mGraphic.color;
					c.a = value;
					mGraphic.color = c;
				}
				else if (mGroup != null)
				{
					mGroup.alpha = value;
				}
			}
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// For example, from 1, to 0 and factor 0.25 give alpha 0.75.
			value = from + (to - from) * factor;
		}

		public override void SetStartToCurrentValue() { from = value; }

		public override void SetEndToCurrentValue() { to = value; }
	}
}
