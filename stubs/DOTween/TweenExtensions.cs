// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions (DG.Tweening): chained settings,
// callbacks, and Kill/Complete on a tween.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
		public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
		public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
		public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
		// Pooling is not done here; the flag is only kept.
		public static T SetRecyclable<T>(this T t, bool recyclable = true) where T : Tween { t.recyclable = recyclable; return t; }

		// loops -1: for ever.
		public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
		{
			t.loops = loops < 0 ? -1 : (loops == 0 ? 1 : loops);
			t.loopType = loopType;
			return t;
		}

		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
		public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }

		// snapping: values are rounded to whole numbers.
		public static TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, VectorOptions> SetOptions(this TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, VectorOptions> t, bool snapping)
		{
			t.plugOptions.snapping = snapping;
			return t;
		}
	}

	public static class TweenExtensions
	{
		// With complete, the tween first jumps to its end (firing OnComplete).
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t == null) return;
			if (complete) t.DoComplete();
			t.DoKill();
		}

		// Jumps to the end and fires OnComplete; tweens with infinite loops are left alone.
		public static void Complete(this Tween t)
		{
			if (t != null) t.DoComplete();
		}
	}
}
