using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ElteZo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The start as the player does it (its own setup: streaming assets from its data folder, prefabs, the launcher
	/// object), from GameLancher to the first Lua stage, and GameApplication.Confirm_Quit ending the run; with the
	/// player's game server, the logo stage's Lua login over it.
	/// </summary>
	public class StartupTests : PlayerGameTest
	{
		readonly List<string> log = new List<string>();
		readonly Application.LogCallback onLog;

		public StartupTests()
		{
			onLog = (condition, stackTrace, type) => { lock (log) log.Add(condition); };
			Application.logMessageReceivedThreaded += onLog;
		}

		public override void Dispose()
		{
			Application.logMessageReceivedThreaded -= onLog;
			Environment.SetEnvironmentVariable("GAME_SERVER_HOST", null);
			base.Dispose();
		}

		int At(string text) { lock (log) return log.FindIndex(l => l.Contains(text)); }

		string Log { get { lock (log) return string.Join("\n", log); } }

		[Fact]
		public void LauncherRunsTheChainToTheLogoStageAndConfirmQuitEndsTheRun()
		{
			Player.Program.Setup(Path.Combine(AppContext.BaseDirectory, "data"));

			Assert.True(WaitFor(() => At("LogoStage.Enter") >= 0, 60), Log);

			string[] steps = { "System Manager Initialize:", "LuaApplication.OnInit", "LuaApplication.ShowLogoPanel", "LogoStage.buildUI", "LogoStage.Enter" };
			for (int i = 1; i < steps.Length; i++)
				Assert.True(0 <= At(steps[i - 1]) && At(steps[i - 1]) < At(steps[i]), steps[i - 1] + " before " + steps[i] + "\n" + Log);
			Assert.IsType<GameFrameLua.LuaBaseStage>(ElteZo.Services.getStageRunner().CurrentStage);

			MelteNo.GameApplication app = ElteZo.SystemManager.GetInstance().GetComponent<MelteNo.GameApplication>();
			app.Confirm_Quit();
			Engine.Step();
			Assert.True(Engine.quitRequested);
		}

		[Fact]
		public void WithThePlayersGameServerTheLogoStageLogsInFromLuaTimerCallbacks()
		{
			// The port the game connects to; each step of the login runs in an ElteZo.Timer callback made from Lua.
			using (GameServer.GameServerStandIn server = Player.Program.StartGameServer(ElteZo.FrameGameConfig.Instance.releaseSvrPort))
			{
				Player.Program.Setup(Path.Combine(AppContext.BaseDirectory, "data"));

				Assert.True(WaitFor(() => At("LoginController: socket closed") >= 0, 60), Log);
				Assert.True(0 <= At("answered hello") && At("answered hello") < At("answered hello again"), Log);
				Assert.Equal(2, server.Received.Count);
				Assert.False(MelteNo.MelteNoSystem.Instance.IsConnected());
			}
		}

		// A first launch's BaseLoader.ResetPath deletes the storage folder, which is also the log folder.
		[Fact]
		public void LogGoesOnInAFreshFolderAfterTheFirstLaunchReset()
		{
			FramePlugins.GameEnvironment.ResetStorePath();   // this test's folders
			typeof(Diagnostic).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);   // a live logger: an earlier test's quit shut the last one down
			try
			{
				Diagnostic.Warn("before the reset");
				StartAssetService();
				Diagnostic.Warn("after the reset");
				Assert.True(WaitFor(() => new FileInfo(Diagnostic.Instance.CurrentFilePath).Exists && new FileInfo(Diagnostic.Instance.CurrentFilePath).Length > 0, 5));
			}
			finally
			{
				Diagnostic.Instance.Shutdown();
			}
		}
	}
}
