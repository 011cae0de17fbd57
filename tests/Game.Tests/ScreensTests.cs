/*
 * Each test starts the game through StartGame, then drives it with key input, Lua snippets and
 * pointer clicks, stepping the engine and polling with WaitFor until the expected dialog, tip,
 * waiting panel or stage shows. Click fires a pointer click on a child that the dialog prefab's
 * GameObjectList finds by name. The quit and Lua dialogs go through SystemManager's PopManager,
 * while the waiting panel is looked up on the current stage's own pop manager through StagePops.
 */
using System;
using System.IO;
using ElteZo;
using ElteZo.Item;
using FramePlugins;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The screens the framework opens, with the player's own data and prefabs: the game starts as the player starts
	/// it, up to the Lua logo stage.
	/// </summary>
	public class ScreensTests : PlayerGameTest
	{
		readonly LuaState lua;

		public ScreensTests()
		{
			StartGame();
			// The Lua state is read only after StartGame, so the tests run their Lua against the
			// state the started game uses.
			lua = ULuaManager.instance.GetState();
		}

		/// <summary>
		/// The cast fails with InvalidCastException if the current stage is not a BaseStage.
		/// </summary>
		static PopManager StagePops { get { return ((BaseStage)SystemManager.GetInstance().GetStage()).PopMgr; } }

		static void Click(PopLayout dialog, string button)
		{
			// ExecuteEvents.Execute sends the click straight to the pointer click handler on the
			// named object, so its callback has run by the time Click returns.
			ExecuteEvents.Execute(dialog.prefab_GameObject.GetComponent<GameObjectList>().Find(button), new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
		}

		[Fact]
		public void EscapeOpensTheQuitDialogWhoseConfirmEndsTheRun()
		{
			// The key is held down for a single Engine.Step and then released, so the escape press
			// is seen during that one step only.
			Input.SetKeyDown(KeyCode.Escape);
			Engine.Step();
			Input.SetKeyUp(KeyCode.Escape);
			PopManager pops = SystemManager.GetInstance().PopManager;
			Assert.True(WaitFor(() => pops.GetTopPopLayout() != null && pops.GetTopPopLayout().IsInited));
			Dialog quit = (Dialog)pops.GetTopPopLayout();
			GameObjectList parts = quit.prefab_GameObject.GetComponent<GameObjectList>();
			Assert.Equal("您确认退出游戏吗？", parts.Find<Text>("content").text);
			Assert.Equal("提 示", parts.Find<Text>("title_text").text);

			bool quitLogged = false;
			// The handler only listens during the step after the confirm click, and it is removed
			// before the asserts so it does not outlive the test.
			Application.LogCallback onLog = (condition, stackTrace, type) => quitLogged |= condition.Contains("OnApplicationQuit");
			Application.logMessageReceived += onLog;
			Click(quit, "confirm");
			Engine.Step();
			Application.logMessageReceived -= onLog;
			Assert.True(Engine.quitRequested);
			Assert.True(quitLogged);
		}

		[Fact]
		public void DialogsFromLuaShowTheirTextRunTheirCallbacksAndHideTheOneBelow()
		{
			lua.DoString(@"
answers = ''
first = ElteZo.Item.DefaultDialogUtils.ShowTxtDialog('first', true, function() answers = answers .. 'confirm ' end, function() answers = answers .. 'cancel ' end)
", "ScreensTests.lua");
			Dialog first = (Dialog)lua["first"];
			Assert.True(WaitFor(() => first.IsInited));
			Assert.Equal("first", first.prefab_GameObject.GetComponent<GameObjectList>().Find<Text>("content").text);
			// a dialog over a stage's dialog, its prefab already loaded, hides the one below
			Dialog below = FennoDor.PopPanel.DialogUtils.ShowTxtDialog("below", true, null, null, false);
			Assert.True(WaitFor(() => below.IsInited));
			Dialog above = FennoDor.PopPanel.DialogUtils.ShowTxtDialog("above", true, null, null, false);
			Assert.True(above.IsInited);
			Assert.True(below.isFakeHide);

			Click(first, "cancel");
			// Cancel runs only the cancel callback, which leaves "cancel " with its trailing
			// space, and the later confirm appends to make "cancel confirm".
			Assert.Equal("cancel ", lua["answers"]);
			lua.DoString("ElteZo.Item.DefaultDialogUtils.ShowTxtDialog('second', true, function() answers = answers .. 'confirm' end)", "ScreensTests.lua");
			// The top dialog is read without waiting, right after the Lua call that opens it.
			Dialog second = (Dialog)SystemManager.GetInstance().PopManager.GetTopPopLayout();
			Click(second, "confirm");
			Assert.Equal("cancel confirm", lua["answers"]);
		}

		[Fact]
		public void ACommonTipShowsItsText()
		{
			Assert.True(WaitFor(() => UIOverlay.Instance.SimpleTips != null));
			UIOverlay.Instance.ShowCommonTips("hello");
			Assert.True(UIOverlay.Instance.SimpleTips.gameObject.activeSelf);
			Assert.Equal("hello", UIOverlay.Instance.SimpleTips.GetComponentInChildren<Text>().text);
		}

		[Fact]
		public void WaitingShowsTheWaitingPanelAfterItsDelayUntilDisposedOrTimedOut()
		{
			Func<bool> shown = () => StagePops.GetTopPopLayout() != null && StagePops.GetTopPopLayout().resName == "timeloading";
			// With a 0.5 delay and a 20 timeout, ten steps are not enough to show the panel, but
			// WaitFor later is.
			Waiting.NotifyShow(0.5f, 20f);
			Engine.Run(10);
			Assert.False(shown());
			Assert.True(WaitFor(shown));
			Waiting.NotifyDispose();
			Assert.False(shown());

			// With no delay the panel shows at once, and the test expects 40 steps to pass its
			// one-second timeout.
			Waiting.NotifyShow(0f, 1f);
			Assert.True(shown());
			Engine.Run(40);
			Assert.False(shown());
		}

		[Fact]
		public void AMissingStageScriptLeavesStageSwitchingWorking()
		{
			StageRunner runner = (StageRunner)Services.getStageRunner();
			// a world root with a script proxy and the camera rig, as a battle scene has them
			var world = new GameObject("world").AddComponent<FennoDor.Level.BattleWorldObject>();
			world.WorldRoot = new GameObject("root");
			world.WorldRoot.AddComponent<FramePlugins.ScriptBinding.ScriptBehaviourBinder>();
			var rig = new GameObject("rig");
			rig.transform.SetParent(world.WorldRoot.transform);
			new GameObject("camera", typeof(Camera)).transform.SetParent(rig.transform);
			lua.DoString("GameFrameLua.LuaGameSystem.Instance:ShowLuaStage('NoSuchStage', false)", "ScreensTests.lua");
			Engine.Run(30);
			// The runner still moves to a stage named after the missing script, and the next
			// switch must be able to replace it.
			object missing = runner.CurrentStage;
			Assert.Equal("[Stage] NoSuchStage", ((Component)missing).name);
			lua.DoString("GameFrameLua.LuaGameSystem.Instance:ShowLuaStage('LogoStage', false)", "ScreensTests.lua");
			Assert.True(WaitFor(() => runner.CurrentStage != missing && runner.CurrentStage is GameFrameLua.LuaBaseStage));
			// Clears the static BattleWorldObject.Instance so that later tests start without it.
			FennoDor.Level.BattleWorldObject.Instance = null;
		}
	}
}
