// Stand-in for DOTween's static DOTween class (DG.Tweening): generic tweens through a getter and a setter,
// and kill/query by id or target.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (s, e, f) => s + (e - s) * f, v => v);
		}

		public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
		{
			return new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration, (s, e, f) => (int)System.Math.Round(s + (e - s) * f), v => v);
		}

		public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
		{
			TweenerCore<Vector2, Vector2, VectorOptions> t = null;
			t = new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration, (s, e, f) =>
			{
				Vector2 v = new Vector2(s.x + (e.x - s.x) * f, s.y + (e.y - s.y) * f);
				return t.plugOptions.snapping ? new Vector2((float)System.Math.Round(v.x), (float)System.Math.Round(v.y)) : v;
			}, v => v);
			return t;
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			TweenerCore<Vector3, Vector3, VectorOptions> t = null;
			t = new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, (s, e, f) =>
			{
				Vector3 v = new Vector3(s.x + (e.x - s.x) * f, s.y + (e.y - s.y) * f, s.z + (e.z - s.z) * f);
				return t.plugOptions.snapping ? new Vector3((float)System.Math.Round(v.x), (float)System.Math.Round(v.y), (float)System.Math.Round(v.z)) : v;
			}, v => v);
			return t;
		}

		public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			return new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, (s, e, f) =>
				new Color(s.r + (e.r - s.r) * f, s.g + (e.g - s.g) * f, s.b + (e.b - s.b) * f, s.a + (e.a - s.a) * f), v => v);
		}

		// Tweens only the alpha of a colour; red, green and blue stay as they were at the start.
		public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			TweenerCore<Color, Color, ColorOptions> t = To(getter, setter, new Color(0f, 0f, 0f, endValue), duration);
			t.plugOptions.alphaOnly = true;
			t.lerp = (s, e, f) => new Color(s.r, s.g, s.b, s.a + (e.a - s.a) * f);
			return t;
		}

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		// Kills the tweens with this id or target; with complete, they first jump to their end.
		public static int Kill(object targetOrId, bool complete = false)
		{
			var found = TweenManager.Find(targetOrId);
			foreach (Tween t in found)
			{
				t.Kill(complete);
			}
			return found.Count;
		}

		public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
		{
			return TweenManager.Find(targetOrId).Count > 0;
		}
	}
}
