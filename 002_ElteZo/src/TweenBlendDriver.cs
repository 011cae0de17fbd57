using System.Collections.Generic;
using UnityEngine;
using NTween;

/// <summary>
/// Plays a set of UITweeners by time instead of by frames: their common length, and their pose at
/// a given time.
/// </summary>
public class TweenBlendDriver
{
	/// <summary>
	/// The time at which the last tweener ends: delay plus duration, times loopTimes for Loop and
	/// PingPong (one round when they loop for ever).
	/// </summary>
	public static float CalcuTweensLength(List<UITweener> tweens)
	{
		float length = 0f;
		foreach (UITweener tw in tweens)
		{
			float rounds = tw.style != UITweener.Style.Once && tw.loopTimes > 0 ? tw.loopTimes : 1;
			length = Mathf.Max(length, tw.delay + tw.duration * rounds);
		}
		return length;
	}

	/// <summary>
	/// Samples every tweener at time seconds from the start: before its delay at its start, after
	/// its end at its end.
	/// </summary>
	public static void SampleTweens(List<UITweener> tweens, float time)
	{
		foreach (UITweener tw in tweens)
		{
			float local = time - tw.delay;
			float pos = tw.duration > 0f ? Mathf.Max(local, 0f) / tw.duration : (local >= 0f ? 1f : 0f);
			float factor;
			if (tw.style == UITweener.Style.Once)
			{
				factor = Mathf.Clamp01(pos);
			}
			else
			{
				if (tw.loopTimes > 0)
					pos = Mathf.Min(pos, tw.loopTimes);
				int round = Mathf.FloorToInt(pos);
				float frac = pos - round;
				if (frac == 0f && round > 0)
				{
					// The end of a round, not the start of the next one.
					round--;
					frac = 1f;
				}
				factor = tw.style == UITweener.Style.PingPong && round % 2 == 1 ? 1f - frac : frac;
			}
			tw.Sample(factor, false);
		}
	}
}
