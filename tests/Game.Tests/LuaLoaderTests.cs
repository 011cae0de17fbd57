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
	public class LuaLoaderTests : EngineTest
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

		public LuaLoaderTests()
		{
			ClearStatics();
		}

		public override void Dispose()
		{
			if (lua != null) lua.Dispose();
			LuaFileUtils.Instance.Dispose();
			base.Dispose();
			ClearStatics();
		}

		// The service registry and the bundle manager keep what a test registered and loaded in static fields.
		static void ClearStatics()
		{
			foreach (Type t in new[] { typeof(Services), typeof(AssetBundleManager) })
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				{
					object v = f.GetValue(null);
					if (v is IDictionary d) d.Clear();
					else if (v is IList l) l.Clear();
					else if (v is AssetBundleManifest) f.SetValue(null, null);
				}
			}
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
			string bundles = Path.Combine(StreamingPath, FrameConfig.Instance.AssetBundlesFolder(), BaseLoader.GetPlatformFolderForAssetBundles());
			Directory.CreateDirectory(bundles);
			string bundle = Path.Combine(bundles, cfg.RuntimeConfig.LuaScriptAssetBundleName());
			using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
			{
				Entry(zip, "hero.lua.bytes", PriraLin.Encrypt(Encoding.UTF8.GetBytes(HeroScript), key));
				Entry(zip, "broken.lua.bytes", PriraLin.Encrypt(Encoding.UTF8.GetBytes(BrokenScript), key));
			}
			// stored encrypted: the scripts only run if the loader decrypts them
			Assert.NotEqual(HeroScript, StoredText(bundle, "hero.lua.bytes"));

			StartAssetService(bundles, cfg.RuntimeConfig.LuaScriptAssetBundleName());
		}

		static string StoredText(string bundle, string entry)
		{
			using (ZipArchive zip = ZipFile.OpenRead(bundle))
			using (StreamReader r = new StreamReader(zip.GetEntry(entry).Open()))
				return r.ReadToEnd();
		}

		static void Entry(ZipArchive zip, string name, byte[] bytes)
		{
			using (Stream s = zip.CreateEntry(name).Open()) s.Write(bytes, 0, bytes.Length);
		}

		GameObject runner;

		// frames, in real time, until the coroutine ends (bundles are read through WWW on threads)
		bool RunCoroutine(IEnumerator routine)
		{
			if (runner == null) runner = new GameObject("runner");
			bool done = false;
			runner.AddComponent<Runner>().StartCoroutine(Wrap(routine, () => done = true));
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done && DateTime.Now < end)
			{
				Engine.Step();
				System.Threading.Thread.Sleep(2);
			}
			return done;
		}

		static IEnumerator Wrap(IEnumerator routine, Action end)
		{
			yield return routine;
			end();
		}

		class Runner : MonoBehaviour { }

		// The asset service the way SystemManager starts it, over the platform's manifest bundle (naming the
		// luascript bundle) and the asset catalog.
		void StartAssetService(string bundles, string luaBundle)
		{
			File.WriteAllText(Path.Combine(StreamingPath, "version.ini"), "ResourceVersion=100000\nBundleVersion=1.0.0\nBuildMode=debug\n");
			File.WriteAllText(Path.Combine(bundles, FramePlugins.GameEnvironment.Instance.AssetCfgAllFile), "ResourceVersion=100000\n");
			using (ZipArchive zip = ZipFile.Open(Path.Combine(bundles, BaseLoader.GetPlatformFolderForAssetBundles()), ZipArchiveMode.Create))
				Entry(zip, "AssetBundleManifest", Encoding.UTF8.GetBytes(luaBundle));

			AssetService service = new GameObject("Assets").AddComponent<AssetService>();
			Assert.True(RunCoroutine(service.Initialize()));
			Assert.Same(service, Services.GetAssetService());
		}
	}
}
