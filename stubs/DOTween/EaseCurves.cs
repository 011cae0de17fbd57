// Stand-in for DOTween's easing (DG.Tweening): the standard Penner curves, t in [0, 1] to eased progress.
using System;

namespace DG.Tweening.Core
{
	static class EaseCurves
	{
		const float Back = 1.70158f;

		public static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
				case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
				case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
				case Ease.InQuad: return t * t;
				case Ease.Unset:
				case Ease.OutQuad: return -t * (t - 2f);
				case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -2f * t * t + 4f * t - 1f;
				case Ease.InCubic: return t * t * t;
				case Ease.OutCubic: t -= 1f; return t * t * t + 1f;
				case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : InOut(t, 3);
				case Ease.InQuart: return t * t * t * t;
				case Ease.OutQuart: t -= 1f; return 1f - t * t * t * t;
				case Ease.InOutQuart: return t < 0.5f ? 8f * t * t * t * t : InOut(t, 4);
				case Ease.InQuint: return t * t * t * t * t;
				case Ease.OutQuint: t -= 1f; return t * t * t * t * t + 1f;
				case Ease.InOutQuint: return t < 0.5f ? 16f * t * t * t * t * t : InOut(t, 5);
				case Ease.InExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
				case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
				case Ease.InOutExpo:
					if (t <= 0f || t >= 1f) return t;
					return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
				case Ease.InCirc: return 1f - (float)Math.Sqrt(1 - t * t);
				case Ease.OutCirc: t -= 1f; return (float)Math.Sqrt(1 - t * t);
				case Ease.InOutCirc:
					if (t < 0.5f) return 0.5f * (1f - (float)Math.Sqrt(1 - 4 * t * t));
					t = 2f * t - 2f; return 0.5f * ((float)Math.Sqrt(1 - t * t) + 1f);
				case Ease.InElastic: return 1f - Evaluate(Ease.OutElastic, 1f - t);
				case Ease.OutElastic:
					if (t <= 0f || t >= 1f) return t;
					return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * (2 * Math.PI) / 0.3) + 1);
				case Ease.InOutElastic:
					return t < 0.5f ? 0.5f * Evaluate(Ease.InElastic, 2f * t) : 0.5f + 0.5f * Evaluate(Ease.OutElastic, 2f * t - 1f);
				case Ease.InBack: return t * t * ((Back + 1f) * t - Back);
				case Ease.OutBack: t -= 1f; return t * t * ((Back + 1f) * t + Back) + 1f;
				case Ease.InOutBack:
				{
					const float s = Back * 1.525f;
					if (t < 0.5f) { t *= 2f; return 0.5f * (t * t * ((s + 1f) * t - s)); }
					t = 2f * t - 2f; return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
				}
				case Ease.InBounce: return 1f - Evaluate(Ease.OutBounce, 1f - t);
				case Ease.OutBounce:
					if (t < 1f / 2.75f) return 7.5625f * t * t;
					if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
					if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
					t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
				case Ease.InOutBounce:
					return t < 0.5f ? 0.5f * Evaluate(Ease.InBounce, 2f * t) : 0.5f + 0.5f * Evaluate(Ease.OutBounce, 2f * t - 1f);
				default: return t;
			}
		}

		// Second half of the InOut power curves: 1 - (2 - 2t)^n / 2.
		static float InOut(float t, int n)
		{
			return 1f - 0.5f * (float)Math.Pow(2f - 2f * t, n);
		}
	}
}
