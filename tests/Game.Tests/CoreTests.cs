using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CoreTests : EngineTest
	{
		class Spawned : MonoBehaviour { public int value; }

		[Fact]
		public void PoolReusesReleasedObjectsAndDropsTheLeastRecentlyUsedTemplate()
		{
			var manager = new GameObject("pool").AddComponent<ElteZo.GameObjectPoolManager>();
			// One template allowed, so touching a second and then the first again must evict the
			// pool of the second.
			manager.TemplateCacheCount = 1;
			var a = new GameObject("a").AddComponent<Spawned>();
			a.value = 7;
			var b = new GameObject("b").AddComponent<Spawned>();

			// The returned Component is a Spawned copy carrying a's value of 7.
			var first = (Spawned)manager.GetObject(a, null);
			Assert.Equal(7, first.value);
			Assert.True(first.gameObject.activeSelf);
			manager.ReleaseObject(first);
			Assert.False(first.gameObject.activeSelf);
			Assert.Same(first, manager.GetObject(a, null));

			Component fromB = manager.GetObject(b, null);
			manager.ReleaseObject(fromB);
			// a is touched again with one template allowed: the pool of b, used longest ago, goes
			manager.GetObject(a, null);
			// The evicted object compares equal to null only after a frame step.
			Engine.Step();
			Assert.True(fromB == null);
			Assert.False(first == null);
		}

		[Fact]
		public void ServerTimeConvertsBothWays()
		{
			DateTime t = TimeUtil.GetDataTimeByTimestamp(86400);
			Assert.Equal(86400, TimeUtil.GetTimestampByDataTime(t));
			Assert.Equal(new DateTime(2024, 3, 5, 18, 5, 9), TimeUtil.GetDataTimeByString("at 2024:03:05 18:05:09"));
			// 90061 seconds is 25 hours, 1 minute and 1 second; hours do not wrap at 24.
			Assert.Equal("25:01:01", TimeUtil.ConvertSecsToTime(90061));
			int now = TimeUtil.GetTimestampByDataTime(new DateTime(2024, 3, 5, 12, 0, 0));
			// now minus 86400 is the same clock time one day earlier.
			Assert.StartsWith("昨天 ", TimeUtil.ConvertTimestampToDateString(now - 86400, now));
			// the same day a year before is neither today nor yesterday
			Assert.Equal("2023.3.5 12:00", TimeUtil.ConvertTimestampToDateString(TimeUtil.GetTimestampByDataTime(new DateTime(2023, 3, 5, 12, 0, 0)), now));
			// RENTANIX counts milliseconds from 1970-01-01 08:00
			Assert.Equal(1000, RENTANIX.TimeUtil.GetTimestamp(new DateTime(1970, 1, 1, 8, 0, 1)));
			Assert.Equal(new DateTime(2020, 1, 1), RENTANIX.TimeUtil.GetDateTime(RENTANIX.TimeUtil.GetTimestamp(new DateTime(2020, 1, 1))));
		}

		class Idle : ElteZo.FiniteState
		{
			public int ended;
			public override void End(bool abort) { ended++; }
		}

		class Walking : ElteZo.FiniteState
		{
			public object begunWith;
			public int runs;
			public override void Begin(params object[] parameters) { begunWith = parameters[0]; }
			public override void Run() { runs++; }
		}

		[Fact]
		public void FiniteStateMachineChangesStateOnTheNextFrame()
		{
			var fsm = new ElteZo.FiniteStateMachine();
			var idle = new Idle();
			var walking = new Walking();
			fsm.RegisterInitialState(idle);
			fsm.RegisterState(walking);
			// Only posted here; the first Step below applies it.
			fsm.PostStateChange(fsm.InitialStateType);
			Engine.onUpdate += fsm.Update;
			try
			{
				Engine.Step();
				Assert.Same(idle, fsm.CurrentState);

				fsm.PostStateChange(typeof(Walking), 3);
				Assert.Same(idle, fsm.CurrentState);   // pending until the machine's next update
				Engine.Step();
				Assert.Same(walking, fsm.CurrentState);
				Assert.Equal(1, idle.ended);
				Assert.Equal(3, walking.begunWith);
				Engine.Step();
				// One run in the frame that switched the state plus one in this frame gives two.
				Assert.Equal(2, walking.runs);
			}
			finally
			{
				Engine.onUpdate -= fsm.Update;
			}
		}

		static GameObject GraphicLevelEffect(int level)
		{
			var go = new GameObject("effect");
			// Built inactive so glLevel is set before the behaviour wakes, the order a prefab
			// gives.
			go.SetActive(false);
			go.AddComponent<FramePlugins.GraphicLevelBehaviour>().glLevel = level;
			go.SetActive(true);
			return go;
		}

		[Fact]
		public void GraphicLevelEffectsShowUpToTheSavedGraphicsLevel()
		{
			// Needed for the behaviours to read a level; its Instance is cleared in finally.
			new ElteZo.GraphicsSettingPerformer();
			int saved = ElteZo.GraphicsSetting.Graphics;
			// At middle power, level 2 must show and level 3 must hide.
			ElteZo.GraphicsSetting.Graphics = (int)ElteZo.EDevicePower.EDP_Middle;
			try
			{
				Assert.True(GraphicLevelEffect(2).activeSelf);
				Assert.False(GraphicLevelEffect(3).activeSelf);
			}
			finally
			{
				ElteZo.GraphicsSetting.Graphics = saved;
				FramePlugins.GraphicSettingPerformerBase.Instance = null;
			}
		}
	}
}
