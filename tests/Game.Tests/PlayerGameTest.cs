using System;
using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Base of the tests that run the game as the player starts it (its own setup: streaming assets from its data
	/// folder, prefabs, the launcher object). The Lua state and the waiting indicator live in statics; each test
	/// starts from fresh ones.
	/// </summary>
	public abstract class PlayerGameTest : AssetServiceTest
	{
		public override void Dispose()
		{
			ULuaManager.Clear();
			base.Dispose();
		}

		/// <summary>The player's setup, then frames until the logo stage is entered.</summary>
		protected static void StartGame()
		{
			ULuaManager.Clear();
			ElteZo.Waiting.ForceDispose();
			bool entered = false;
			Application.LogCallback onLog = (condition, stackTrace, type) => entered |= condition.Contains("LogoStage.Enter");
			Application.logMessageReceivedThreaded += onLog;
			Player.Program.Setup(Path.Combine(AppContext.BaseDirectory, "data"));
			Assert.True(WaitFor(() => entered, 60), "the game did not start");
			Application.logMessageReceivedThreaded -= onLog;
		}
	}
}
