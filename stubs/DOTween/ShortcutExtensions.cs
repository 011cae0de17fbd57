// Stand-in for DOTween's ShortcutExtensions (DG.Tweening): Transform tweens that the game calls; the
// transform is the tween's target, so DOKill/DOComplete and DOTween.Kill(transform) find them.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vector3Tween(target, () => target.localPosition, x => target.localPosition = x, endValue, duration, snapping);
		}

		// Only x moves; y and z keep whatever they are while it runs.
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis(target, 0, endValue, duration, snapping);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Axis(target, 1, endValue, duration, snapping);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Vector3Tween(target, () => target.localScale, x => target.localScale = x, endValue, duration, false);
		}

		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		public static int DOComplete(this Component target)
		{
			var found = TweenManager.Find(target);
			foreach (Tween t in found)
			{
				t.Complete();
			}
			return found.Count;
		}

		static TweenerCore<Vector3, Vector3, VectorOptions> Vector3Tween(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping)
		{
			var t = DOTween.To(getter, setter, endValue, duration).SetTarget(target);
			t.plugOptions.snapping = snapping;
			return t;
		}

		static TweenerCore<Vector3, Vector3, VectorOptions> Axis(Transform target, int axis, float endValue, float duration, bool snapping)
		{
			var t = Vector3Tween(target, () => target.localPosition, x => target.localPosition = x, Vector3.zero, duration, snapping);
			t.endValue[axis] = endValue;
			var lerp = t.lerp;
			t.lerp = (s, e, f) =>
			{
				Vector3 v = target.localPosition;
				v[axis] = lerp(s, e, f)[axis];
				return v;
			};
			return t;
		}
	}
}
