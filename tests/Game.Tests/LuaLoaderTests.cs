using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using ElteZo;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The first commit's Lua loaders feeding a LuaState that YMLuaBinder registered: a script from the
	/// Resources folder through ResourcesLuaLoader, and encrypted scripts from the luascript bundle through
	/// AssetBundleLuaLoader (LuaRuntimeTests covers the runtime on its own).
	/// </summary>
	public class LuaLoaderTests : AssetServiceTest
	{
		// a GameObject, a wrapped method of a project class (PriraLin), a field read and set on a wrapped
		// project struct (BlenderPlayParam), and a Lua function made a System.Action by the binder's factory
		const string HeroScript = @"
local hero = UnityEngine.GameObject.New('hero')
local param = TweenBlender.BlenderPlayParam.New()
param.speed = 2.5
calls = 0
param.callback = System.Action(function() calls = calls + 1 end)
return hero, ElteZo.PriraLin.ToBase64String(hero.name), param.speed, param
";
		const string BrokenScript = "local t = {}\nlocal x = 1\nreturn t.a.b\n";

		LuaState lua;

		public override void Dispose()
		{
			if (lua != null) lua.Dispose();
			LuaFileUtils.Instance.Dispose();
			base.Dispose();
		}

		void StartState()
		{
			lua = new LuaState();
			lua.LuaSetTop(0);
			YMLuaBinder.Bind(lua);
			lua.Start();
		}

		void RunsHero()
		{
			object[] rets = lua.DoFile("hero");
			GameObject hero = (GameObject)rets[0];
			Assert.Equal("hero", hero.name);
			Assert.Same(hero, GameObject.Find("hero"));
			Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("hero")), rets[1]);
			Assert.Equal(2.5, rets[2]);
			var param = (TweenBlender.BlenderPlayParam)rets[3];
			Assert.Equal(2.5f, param.speed);
			param.callback();
			param.callback();
			Assert.Equal(2.0, lua["calls"]);
		}

		[Fact]
		public void ResourcesLuaLoaderRunsAScriptFromTheResourcesFolder()
		{
			Directory.CreateDirectory(Path.Combine(ResourcesPath, "Lua"));
			File.WriteAllText(Path.Combine(ResourcesPath, "Lua", "hero.lua.txt"), HeroScript);
			File.WriteAllText(Path.Combine(ResourcesPath, "Lua", "broken.lua.txt"), BrokenScript);
			ResourcesLuaLoader loader = new ResourcesLuaLoader();
			loader.resourcesFolder = "Lua/";
			Assert.Same(loader, LuaFileUtils.Instance);
			StartState();

			RunsHero();
			var e = Assert.Throws<LuaException>(() => lua.Require("broken"));
			Assert.StartsWith("broken.lua:3:", e.Message);
		}

		[Fact]
		public void AssetBundleLuaLoaderRunsEncryptedScriptsFromTheLuascriptBundle()
		{
			MakeLuaBundle();
			AssetBundleLuaLoader loader = new AssetBundleLuaLoader();
			Assert.True(loader.beZip);
			Assert.True(RunCoroutine(loader.Initialize()));
			StartState();

			RunsHero();
			var e = Assert.Throws<LuaException>(() => lua.Require("broken"));
			Assert.StartsWith("broken.lua:3:", e.Message);
		}

		[Fact]
		public void LuaLoaderReadsEncryptedScriptsThroughTheAssetService()
		{
			MakeLuaBundle();
			LuaLoader loader = new LuaLoader();
			Assert.Same(loader, LuaLoader.Instance);
			Assert.True(loader.beZip);
			StartState();

			RunsHero();
			var e = Assert.Throws<LuaException>(() => lua.Require("broken"));
			Assert.StartsWith("broken.lua:3:", e.Message);
		}

		// The luascript bundle as the game's build makes it: each script a ".lua.bytes" entry, encrypted with
		// PriraLin and the configured key; then the asset service over it.
		void MakeLuaBundle()
		{
			GameFrameLuaConfig cfg = GameFrameLuaConfig.Instance;
			Assert.True(cfg.EditorConfig.EncryptLua());
			byte[] key = cfg.RuntimeConfig.LuaScriptKey();
			string name = cfg.RuntimeConfig.LuaScriptAssetBundleName();
			Bundle(name, "hero.lua.bytes", PriraLin.Encrypt(Encoding.UTF8.GetBytes(HeroScript), key),
				"broken.lua.bytes", PriraLin.Encrypt(Encoding.UTF8.GetBytes(BrokenScript), key));
			// stored encrypted: the scripts only run if the loader decrypts them
			Assert.NotEqual(HeroScript, StoredText(Path.Combine(BundlesPath, name), "hero.lua.bytes"));

			Assert.Same(StartAssetService(name), Services.GetAssetService());
		}

		static string StoredText(string bundle, string entry)
		{
			using (ZipArchive zip = ZipFile.OpenRead(bundle))
			using (StreamReader r = new StreamReader(zip.GetEntry(entry).Open()))
				return r.ReadToEnd();
		}

		GameObject runner;

		// frames, in real time, until the coroutine ends (bundles are read through WWW on threads)
		bool RunCoroutine(IEnumerator routine)
		{
			if (runner == null) runner = new GameObject("runner");
			bool done = false;
			runner.AddComponent<Runner>().StartCoroutine(Wrap(routine, () => done = true));
			return WaitFor(() => done);
		}

		static IEnumerator Wrap(IEnumerator routine, Action end)
		{
			yield return routine;
			end();
		}

		class Runner : MonoBehaviour { }
	}
}
