using System;
using System.Collections.Generic;
using UnityEngine;

namespace NTween
{
	/// <summary>
	/// Base of the tweeners: while enabled it moves its factor from 0 to 1 over duration seconds
	/// (after delay seconds and delayFrame frames), eases it by animationCurve and method, and hands
	/// it to OnUpdate. Once ends and disables the tweener, then calls onFinishCallback, onFinished
	/// and callWhenFinished on eventReceiver; Loop starts over and PingPong turns back at each end,
	/// both for loopTimes rounds (0: for ever) before they finish the same way.
	/// </summary>
	public abstract class UITweener : MonoBehaviour
	{
		public enum Method
		{
			Linear,
			EaseIn,
			EaseOut,
			EaseInOut,
			BounceIn,
			BounceOut,
			EaseInOutQuint,
			EaseInCubic,
			EaseOutCubic,
			EaseInOutCubic,
			EaseInQuart,
			EaseOutQuart,
			EaseInOutQuart,
			EaseInQuint,
			EaseOutQuint,
			EaseInExpo,
			EaseOutExpo,
			EaseInOutExpo,
			EaseInCirc,
			EaseOutCirc,
			EaseInOutCirc,
			EaseInBack,
			EaseOutBack,
			EaseInOutBack,
			EaseOutBounce,
		}

		public enum Style
		{
			Once,
			Loop,
			PingPong,
		}

		/// <summary>
		/// The tweener whose finish callbacks are running.
		/// </summary>
		public static UITweener current;

		public Method method = Method.Linear;
		public Style style = Style.Once;
		public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
		public bool resetAtStart = false;
		public bool ignoreTimeScale = true;
		public int delayFrame = 0;
		public float delay = 0f;
		public float duration = 1f;
		public int loopTimes = 0;
		/// <summary>
		/// EaseIn, EaseOut and EaseInOut apply their curve twice.
		/// </summary>
		public bool steeperCurves = false;
		public int tweenGroup = 0;
		public List<EventDelegate> onFinished = new List<EventDelegate>();
		public Action<UITweener> onFinishCallback;
		public GameObject eventReceiver;
		public string callWhenFinished;

		bool mStarted = false;
		float mStartTime = 0f;
		int mDelayFrames = 0;
		float mFactor = 0f;
		int mSign = 1;
		uint mLoopTimes = 0;

		/// <summary>
		/// Factor change per second: 1/duration, negative while playing in reverse.
		/// </summary>
		public float amountPerDelta
		{
			get { return mSign * (duration > 0f ? 1f / duration : 1000f); }
		}

		public float tweenFactor
		{
			get { return mFactor; }
			set { mFactor = Mathf.Clamp01(value); }
		}

		/// <summary>
		/// Rounds done by Loop, turns done by PingPong.
		/// </summary>
		public uint tweenLoopTimes
		{
			get { return mLoopTimes; }
			set { mLoopTimes = value; }
		}

		public AnimationOrTween.Direction direction
		{
			get { return mSign < 0 ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
		}

		protected virtual void Start()
		{
			if (resetAtStart)
				ResetToBeginning();
		}

		protected virtual void Update()
		{
			float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
			float time = ignoreTimeScale ? Time.unscaledTime : Time.time;

			if (!mStarted)
			{
				mStarted = true;
				mDelayFrames = delayFrame;
				mStartTime = time + delay;
			}
			if (mDelayFrames > 0)
			{
				mDelayFrames--;
				return;
			}
			if (time < mStartTime)
				return;

			mFactor += amountPerDelta * delta;

			bool finished = false;
			if (style == Style.Once)
			{
				if (duration == 0f || mFactor > 1f || mFactor < 0f)
				{
					mFactor = mSign > 0 ? 1f : 0f;
					finished = true;
				}
			}
			else if (mFactor > 1f || mFactor < 0f)
			{
				float over = mFactor > 1f ? mFactor - 1f : -mFactor;
				over -= Mathf.Floor(over);
				if (style == Style.Loop)
				{
					mFactor = mSign > 0 ? over : 1f - over;
				}
				else
				{
					mFactor = mFactor > 1f ? 1f - over : over;
					mSign = -mSign;
				}
				mLoopTimes++;
				if (loopTimes > 0 && mLoopTimes >= loopTimes)
				{
					// Ends where the last round or turn ended.
					if (style == Style.Loop)
						mFactor = mSign > 0 ? 1f : 0f;
					else
						mFactor = mSign > 0 ? 0f : 1f;
					finished = true;
				}
			}

			if (finished)
			{
				Sample(mFactor, true);
				enabled = false;
				NotifyFinished();
			}
			else
			{
				Sample(mFactor, false);
			}
		}

		void NotifyFinished()
		{
			UITweener before = current;
			current = this;
			if (onFinishCallback != null)
				onFinishCallback(this);
			if (onFinished != null)
			{
				foreach (EventDelegate d in onFinished.ToArray())
					d.Execute();
			}
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			current = before;
		}

		public void AddOnFinished(EventDelegate d)
		{
			if (!onFinished.Contains(d))
				onFinished.Add(d);
		}

		public void RemoveOnFinished(EventDelegate d)
		{
			onFinished.Remove(d);
		}

		/// <summary>
		/// Shows the tween at factor (0 to 1), eased.
		/// </summary>
		public void Sample(float factor, bool isFinished)
		{
			float val = Mathf.Clamp01(factor);
			if (animationCurve != null && animationCurve.length > 0)
				val = animationCurve.Evaluate(val);
			OnUpdate(Ease(method, val, steeperCurves), isFinished);
		}

		public void PlayForward()
		{
			Play(true);
		}

		public void PlayReverse()
		{
			Play(false);
		}

		public void Play(bool forward)
		{
			mSign = forward ? 1 : -1;
			enabled = true;
		}

		/// <summary>
		/// Back to the start of the current direction (factor 0 forward, 1 in reverse); the delay
		/// counts again.
		/// </summary>
		public void ResetToBeginning()
		{
			mStarted = false;
			mLoopTimes = 0;
			mFactor = mSign < 0 ? 1f : 0f;
			Sample(mFactor, false);
		}

		/// <summary>
		/// Plays back the other way from where it is (forward from the start).
		/// </summary>
		public void Toggle()
		{
			mSign = mFactor > 0f ? -mSign : 1;
			enabled = true;
		}

		public abstract void SetStartToCurrentValue();

		public abstract void SetEndToCurrentValue();

		/// <summary>
		/// Puts the tweened value for factor on the object.
		/// </summary>
		protected abstract void OnUpdate(float factor, bool isFinished);

		/// <summary>
		/// The easing of each Method for t from 0 to 1: every curve starts at 0 and ends at 1; the
		/// Back curves overshoot between.
		/// </summary>
		static float Ease(Method method, float t, bool steeper)
		{
			const float c1 = 1.70158f;
			const float c2 = c1 * 1.525f;
			const float c3 = c1 + 1f;
			switch (method)
			{
				case Method.EaseIn:
					t = SineIn(t);
					return steeper ? SineIn(t) : t;
				case Method.EaseOut:
					t = SineOut(t);
					return steeper ? SineOut(t) : t;
				case Method.EaseInOut:
					t = SineInOut(t);
					return steeper ? SineInOut(t) : t;
				case Method.BounceIn:
					return 1f - BounceOut(1f - t);
				case Method.BounceOut:
				case Method.EaseOutBounce:
					return BounceOut(t);
				case Method.EaseInCubic:
					return t * t * t;
				case Method.EaseOutCubic:
					return 1f - Mathf.Pow(1f - t, 3f);
				case Method.EaseInOutCubic:
					return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
				case Method.EaseInQuart:
					return t * t * t * t;
				case Method.EaseOutQuart:
					return 1f - Mathf.Pow(1f - t, 4f);
				case Method.EaseInOutQuart:
					return t < 0.5f ? 8f * t * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 4f) / 2f;
				case Method.EaseInQuint:
					return t * t * t * t * t;
				case Method.EaseOutQuint:
					return 1f - Mathf.Pow(1f - t, 5f);
				case Method.EaseInOutQuint:
					return t < 0.5f ? 16f * t * t * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 5f) / 2f;
				case Method.EaseInExpo:
					return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
				case Method.EaseOutExpo:
					return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
				case Method.EaseInOutExpo:
					if (t <= 0f || t >= 1f)
						return t <= 0f ? 0f : 1f;
					return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
				case Method.EaseInCirc:
					return 1f - Mathf.Sqrt(1f - t * t);
				case Method.EaseOutCirc:
					return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
				case Method.EaseInOutCirc:
					return t < 0.5f
						? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f
						: (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
				case Method.EaseInBack:
					return c3 * t * t * t - c1 * t * t;
				case Method.EaseOutBack:
					return 1f + c3 * Mathf.Pow(t - 1f, 3f) + c1 * Mathf.Pow(t - 1f, 2f);
				case Method.EaseInOutBack:
					return t < 0.5f
						? (4f * t * t * ((c2 + 1f) * 2f * t - c2)) / 2f
						: (Mathf.Pow(2f * t - 2f, 2f) * ((c2 + 1f) * (t * 2f - 2f) + c2) + 2f) / 2f;
				default:
					return t;
			}
		}

		static float SineIn(float t)
		{
			return 1f - Mathf.Cos(t * Mathf.PI * 0.5f);
		}

		static float SineOut(float t)
		{
			return Mathf.Sin(t * Mathf.PI * 0.5f);
		}

		static float SineInOut(float t)
		{
			return (1f - Mathf.Cos(Mathf.PI * t)) * 0.5f;
		}

		static float BounceOut(float t)
		{
			const float n1 = 7.5625f;
			const float d1 = 2.75f;
			if (t < 1f / d1)
				return n1 * t * t;
			if (t < 2f / d1)
			{
				t -= 1.5f / d1;
				return n1 * t * t + 0.75f;
			}
			if (t < 2.5f / d1)
			{
				t -= 2.25f / d1;
				return n1 * t * t + 0.9375f;
			}
			t -= 2.625f / d1;
			return n1 * t * t + 0.984375f;
		}
	}
}
