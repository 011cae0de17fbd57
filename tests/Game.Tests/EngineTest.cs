using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Base of the tests that run the game on the engine stand-in: every test gets fresh folders for the
	/// engine's paths (through the settings the README names) and a reset engine.
	/// </summary>
	public abstract class EngineTest : IDisposable
	{
		protected readonly string Root;

		protected EngineTest()
		{
			Root = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Root);
			foreach (string kind in new[] { "PERSISTENT_DATA", "STREAMING_ASSETS", "DATA", "TEMPORARY_CACHE", "RESOURCES" })
			{
				string dir = Path.Combine(Root, kind.ToLowerInvariant());
				Directory.CreateDirectory(dir);
				Environment.SetEnvironmentVariable("UNITY_" + kind + "_PATH", dir);
			}
			Engine.Reset();
		}

		protected string PersistentPath { get { return Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH"); } }
		protected string StreamingPath { get { return Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH"); } }
		protected string ResourcesPath { get { return Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH"); } }

		/// <summary>Runs frames in real time until cond holds: files and sockets are read on threads.</summary>
		protected static bool WaitFor(Func<bool> cond, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!cond())
			{
				if (DateTime.Now > end) return false;
				Engine.Step();
				System.Threading.Thread.Sleep(2);
			}
			return true;
		}

		public virtual void Dispose()
		{
			Engine.Reset();
			try { Directory.Delete(Root, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}
}
