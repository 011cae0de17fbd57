// Stand-in for DOTween's Sequence (DG.Tweening), which the Lua binder registers: a tween that plays other
// tweens and callbacks on one timeline (linear time). Made by DOTween.Sequence().
using System.Collections.Generic;

namespace DG.Tweening
{
	public sealed class Sequence : Tween
	{
		readonly List<Tween> _tweens = new List<Tween>();
		readonly List<KeyValuePair<float, TweenCallback>> _callbacks = new List<KeyValuePair<float, TweenCallback>>();
		float _lastPos = -1f;
		int _lastLoop;

		internal Sequence()
		{
			ease = Ease.Linear;
			TweenManager.Add(this);
		}

		public Sequence Append(Tween t) { return Insert(duration, t); }

		public Sequence Join(Tween t)
		{
			return Insert(_tweens.Count > 0 ? _tweens[_tweens.Count - 1].sequencedPosition - _tweens[_tweens.Count - 1].delay : duration, t);
		}

		public Sequence Insert(float atPosition, Tween t)
		{
			TweenManager.Remove(t);
			t.inSequence = true;
			if (t.loops < 0) t.loops = 1;
			t.sequencedPosition = atPosition + t.delay;
			_tweens.Add(t);
			if (t.sequencedPosition + t.FullDuration > duration) duration = t.sequencedPosition + t.FullDuration;
			return this;
		}

		public Sequence AppendInterval(float interval)
		{
			duration += interval;
			return this;
		}

		public Sequence AppendCallback(TweenCallback callback)
		{
			_callbacks.Add(new KeyValuePair<float, TweenCallback>(duration, callback));
			return this;
		}

		internal override void Apply(int loop, float pos)
		{
			float p = loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - pos : pos;
			foreach (Tween t in _tweens)
			{
				if (p >= t.sequencedPosition || t.started)
				{
					t.Goto(System.Math.Max(0f, p - t.sequencedPosition));
				}
			}
			float from = loop == _lastLoop ? _lastPos : -1f;
			foreach (var cb in _callbacks)
			{
				if (cb.Key > from && cb.Key <= p && cb.Value != null) cb.Value();
			}
			_lastLoop = loop;
			_lastPos = p;
		}

		internal override void Killed()
		{
			foreach (Tween t in _tweens)
			{
				t.DoKill();
			}
		}
	}
}
