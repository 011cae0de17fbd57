// Stand-in for DOTween's Tween, Tweener and ABSSequentiable (DG.Tweening): the settings and callbacks the
// game sets, and the time model. A tween waits its delay, then on its first update takes its start value
// (Startup) and fires OnStart; each update moves it to a full position (loops times duration) and sets the
// value; at the end it fires OnComplete and, with autoKill (the default), is killed (OnKill).
using System;

namespace DG.Tweening.Core
{
	public abstract class ABSSequentiable
	{
		internal float sequencedPosition;
	}
}

namespace DG.Tweening
{
	public abstract class Tween : DG.Tweening.Core.ABSSequentiable
	{
		public object id;
		public object target;
		public TweenCallback onStart, onUpdate, onComplete, onKill;

		internal float duration;
		internal float delay, delayElapsed;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal Ease ease = Ease.OutQuad;
		internal bool autoKill = true, recyclable;
		internal bool active = true, started, completed, inSequence;
		internal float fullPosition;

		internal float FullDuration { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }

		// Reads the start values; runs once, when the tween first plays.
		internal virtual void Startup() { }

		// Sets the target's value for loop number loop at position pos within it.
		internal abstract void Apply(int loop, float pos);

		internal virtual void Killed() { }

		// One frame: delay first, then the time left over moves the tween on.
		internal void Advance(float dt)
		{
			if (delayElapsed < delay)
			{
				delayElapsed += dt;
				if (delayElapsed < delay) return;
				dt = delayElapsed - delay;
			}
			Goto(fullPosition + dt);
		}

		internal void Goto(float to)
		{
			if (!active) return;
			if (!started)
			{
				started = true;
				Startup();
				if (onStart != null) onStart();
				if (!active) return;
			}
			bool end = to >= FullDuration;
			fullPosition = end ? FullDuration : to;
			int loop;
			float pos;
			if (end) { loop = loops - 1; pos = duration; }
			else if (duration <= 0f) { loop = 0; pos = 0f; }
			else
			{
				loop = (int)(to / duration);
				pos = to - loop * duration;
			}
			if (!end) completed = false;
			Apply(loop, pos);
			if (onUpdate != null) onUpdate();
			if (end && !completed)
			{
				completed = true;
				if (onComplete != null) onComplete();
				if (autoKill && !inSequence) DoKill();
			}
		}

		// Eased progress for loop number loop at pos: Yoyo runs odd loops backwards, Incremental adds a whole
		// change per loop done.
		internal float Progress(int loop, float pos)
		{
			float t = duration > 0f ? Math.Min(1f, Math.Max(0f, pos / duration)) : 1f;
			if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
			float e = DG.Tweening.Core.EaseCurves.Evaluate(ease, t);
			if (loopType == LoopType.Incremental) e += loop;
			return e;
		}

		internal void DoComplete()
		{
			if (!active || loops < 0) return;   // tweens with infinite loops cannot complete
			delayElapsed = delay;
			Goto(FullDuration);
		}

		internal void DoKill()
		{
			if (!active) return;
			active = false;
			TweenManager.Remove(this);
			Killed();
			if (onKill != null) onKill();
		}
	}

	public abstract class Tweener : Tween
	{
	}
}
