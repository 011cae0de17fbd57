/*
 * Checks the tween and node classes frame by frame on the engine harness. It covers UITweener
 * subclasses (alpha, scale and position) for their sampling, styles, ease methods and finish
 * callbacks, and TweenSimulate sampling several tweens by one factor. It also covers the node
 * actions and scheduling, with an ObneBexBehaviour object added first in those tests. The expected
 * values assume about 1/30 s per frame, the rate at which the test's own figures put 12 frames at
 * 0.4 s.
 */
using System;
using FennoDor.UIBase;
using NTween;
using ObneBex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class TweenAndNodeTests : EngineTest
	{
		[Fact]
		public void TweenAlphaRunsFromItsFromToItsToAndCallsItsFinishCallback()
		{
			var image = new GameObject("mask").AddComponent<Image>();
			var tween = image.gameObject.AddComponent<TweenAlpha>();
			tween.from = 0f;
			tween.to = 0.8f;
			tween.duration = 0.5f;
			int finished = 0;
			tween.onFinishCallback = tw => { Assert.Same(tween, tw); finished++; };

			// 7 frames ≈ 0.233 s of the 0.5 s tween, so a linear alpha is about 0.8 × 0.467 ≈
			// 0.37, inside the 0.2–0.6 window.
			Engine.Run(7);
			float mid = image.color.a;
			Assert.InRange(mid, 0.2f, 0.6f);
			Assert.Equal(0, finished);

			Assert.True(Engine.RunUntil(() => finished > 0, 30));
			// Compares to four decimal places; the finished tween has also disabled itself.
			Assert.Equal(0.8f, image.color.a, 4);
			Assert.False(tween.enabled);
			// Five more frames show that the callback fired once, not on every frame after the
			// end.
			Engine.Run(5);
			Assert.Equal(1, finished);
		}

		[Fact]
		public void FadeToInSequenceFadesTheNodeThenCallsItsCallFuncN()
		{
			new GameObject("app").AddComponent<ObneBexBehaviour>();
			var image = new GameObject("image").AddComponent<Image>();
			// Starts false, so raycastTarget turning true marks the moment the CCCallFuncN ran.
			image.raycastTarget = false;
			var renderer = image.GetComponent<CanvasRenderer>();
			// UIImageAlphaEffect runs CCSequence(CCEaseCubicIn(CCFadeTo(0.5 s, 128)), CCCallFuncN) from opacity 0;
			// its CCCallFuncN turns the image's raycast target on.
			image.gameObject.AddComponent<UIImageAlphaEffect>();
			Assert.Equal(0f, renderer.GetAlpha());

			// 8 frames ≈ 0.267 s, about half of the 0.5 s fade.
			Engine.Run(8);
			float mid = renderer.GetAlpha();
			Assert.InRange(mid, 0.01f, 128f / 255f * 0.3f);   // cubic ease-in: far below halfway at half time
			Assert.False(image.raycastTarget);

			// The callback runs only after the fade, so by then the alpha must be the full
			// 128/255.
			Assert.True(Engine.RunUntil(() => image.raycastTarget, 30));
			Assert.Equal(128f / 255f, renderer.GetAlpha(), 4);

			// shown again: enabling starts from opacity 0 and fades in once more
			image.gameObject.SetActive(false);
			// Steps one frame with the object inactive before activating it again.
			Engine.Step();
			image.gameObject.SetActive(true);
			Assert.Equal(0f, renderer.GetAlpha());
			// 30 frames ≈ 1 s, twice the fade length, so the second fade-in must be complete.
			Engine.Run(30);
			Assert.Equal(128f / 255f, renderer.GetAlpha(), 4);
		}

		[Fact]
		public void PingPongTurnsBackAndLoopStartsOverForTheirRounds()
		{
			var go = new GameObject("scaled");
			var pingPong = go.AddComponent<TweenScale>();
			pingPong.from = Vector3.one;
			pingPong.to = new Vector3(3f, 3f, 3f);
			pingPong.duration = 0.3f;
			pingPong.style = UITweener.Style.PingPong;
			pingPong.loopTimes = 2;
			bool done = false;
			pingPong.onFinishCallback = tw => done = true;

			float peak = 0f;
			// Tracks the largest x scale over all frames, because the round trip ends back at 1; a
			// peak above 2.8 shows that the scale neared 3 before turning.
			Assert.True(Engine.RunUntil(() => { peak = Mathf.Max(peak, go.transform.localScale.x); return done; }, 60));
			Assert.True(peak > 2.8f);
			// After its two ping-pong rounds the scale is back at from, 1.
			Assert.Equal(1f, go.transform.localScale.x, 4);

			// from is left at its default, which the asserted range below treats as x 0.
			var looped = new GameObject("moved").AddComponent<TweenPosition>();
			looped.to = new Vector3(10f, 0f, 0f);
			looped.duration = 0.3f;
			looped.style = UITweener.Style.Loop;
			Engine.Run(12);
			// 0.4 s into a 0.3 s loop: a third of the way through its second round
			Assert.InRange(looped.transform.localPosition.x, 2.5f, 4.2f);
			// A Loop tween has no end, so it stays enabled.
			Assert.True(looped.enabled);
		}

		[Fact]
		public void EveryEaseMethodStartsAtFromAndEndsAtTo()
		{
			var tween = new GameObject("a").AddComponent<Image>().gameObject.AddComponent<TweenAlpha>();
			var image = tween.GetComponent<Image>();
			tween.from = 0.2f;
			tween.to = 0.7f;
			// Samples every Method value at factor 0 and 1; the message names any ease whose
			// endpoints are off.
			foreach (UITweener.Method m in Enum.GetValues(typeof(UITweener.Method)))
			{
				tween.method = m;
				// Set only for EaseInOut so that its steeper variant is checked too, and reset to
				// false for every other method.
				tween.steeperCurves = m == UITweener.Method.EaseInOut;
				tween.Sample(0f, false);
				Assert.True(Math.Abs(image.color.a - 0.2f) < 1e-4f, m + " starts at " + image.color.a);
				tween.Sample(1f, true);
				Assert.True(Math.Abs(image.color.a - 0.7f) < 1e-4f, m + " ends at " + image.color.a);
			}
		}

		[Fact]
		public void ScheduledSelectorRunsRepeatPlusOneTimesAtItsInterval()
		{
			new GameObject("app").AddComponent<ObneBexBehaviour>();
			var node = new CCNode();
			int calls = 0;
			// Interval 0.1 s, repeat 2, delay 0: the selector runs repeat + 1 = 3 times.
			node.Schedule(dt => calls++, 0.1f, 2, 0f);
			Engine.Run(4);   // 0.133 s
			Assert.Equal(1, calls);
			// 30 more frames (≈ 1 s) go well past 0.3 s while the count stays at 3, so the
			// schedule stops after its runs.
			Engine.Run(30);
			Assert.Equal(3, calls);
		}
		[Fact]
		public void TweenSimulateSamplesItsTweensByTimeOverTheirCommonLength()
		{
			var go = new GameObject("simulated");
			var scale = go.AddComponent<TweenScale>();
			scale.to = new Vector3(2f, 2f, 2f);
			scale.delay = 0.2f;
			scale.duration = 0.4f;
			var move = go.AddComponent<TweenPosition>();
			move.to = new Vector3(6f, 0f, 0f);
			move.duration = 0.3f;
			move.style = UITweener.Style.PingPong;
			move.loopTimes = 2;
			// Both tweens are disabled so that only TweenSimulate moves them, by its factor.
			scale.enabled = move.enabled = false;
			var sim = go.AddComponent<TweenSimulate>();

			// 0.5 of 0.6 s is 0.3 s. Scale is then 0.1 s into its 0.4 s after the 0.2 s delay (1 +
			// 0.25 × 1 = 1.25), and move has just ended its first 0.3 s turn at x 6.
			sim.factor = 0.5f;
			Engine.Step();
			// The common length is the longest total: scale 0.2 + 0.4 = 0.6 and move 2 × 0.3 =
			// 0.6.
			Assert.Equal(0.6f, sim.length, 4);
			Assert.Equal(1.25f, go.transform.localScale.x, 3);     // a quarter into its time after the delay
			Assert.Equal(6f, go.transform.localPosition.x, 3);     // the end of the first turn, not the start of the next

			sim.factor = 1f;
			Engine.Step();
			Assert.Equal(2f, go.transform.localScale.x, 3);
			Assert.Equal(0f, go.transform.localPosition.x, 3);     // back where it started after its two turns
		}
	}
}
