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
	/// object), from GameLancher to the first Lua stage, and GameApplication.Confirm_Quit ending the run.
	/// </summary>
	public class StartupTests : AssetServiceTest
	{
		// The Lua state lives in a static of ULuaManager; later tests start their own.
		public override void Dispose()
		{
			LuaFramework.ULuaManager.Clear();
			base.Dispose();
		}

		[Fact]
		public void LauncherRunsTheChainToTheLogoStageAndConfirmQuitEndsTheRun()
		{
			List<string> log = new List<string>();
			Application.LogCallback onLog = (condition, stackTrace, type) => { lock (log) log.Add(condition); };
			Application.logMessageReceivedThreaded += onLog;
			try
			{
				Player.Program.Setup(Path.Combine(AppContext.BaseDirectory, "data"));
				Func<string, int> at = text => { lock (log) return log.FindIndex(l => l.Contains(text)); };

				Assert.True(WaitFor(() => at("LogoStage.Enter") >= 0, 60), string.Join("\n", log));

				string[] steps = { "System Manager Initialize:", "LuaApplication.OnInit", "LuaApplication.ShowLogoPanel", "LogoStage.buildUI", "LogoStage.Enter" };
				for (int i = 1; i < steps.Length; i++)
					Assert.True(0 <= at(steps[i - 1]) && at(steps[i - 1]) < at(steps[i]), steps[i - 1] + " before " + steps[i] + "\n" + string.Join("\n", log));
				Assert.IsType<GameFrameLua.LuaBaseStage>(ElteZo.Services.getStageRunner().CurrentStage);

				MelteNo.GameApplication app = ElteZo.SystemManager.GetInstance().GetComponent<MelteNo.GameApplication>();
				app.Confirm_Quit();
				Engine.Step();
				Assert.True(Engine.quitRequested);
			}
			finally
			{
				Application.logMessageReceivedThreaded -= onLog;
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
