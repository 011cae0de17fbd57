// The start: does the engine's part and no more. It points the engine's settings at its folders, fills the
// streaming assets from its data folder, builds what the scene holds (the launcher object with
// FramePlugins.GameLancher and FramePlugins.GameContext, the UI objects GameContext names) and the prefabs the
// game loads (Prefabs/AppScript with MelteNo.GameApplication, the stage object, the tips, the popups' blurred
// background, the default dialog, the waiting panel), then runs frames until Application.Quit or the frame count
// or seconds on its command line.
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.IO.Compression;
using System.Threading;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int frames = -1;
			double seconds = -1;
			string data = Path.Combine(AppContext.BaseDirectory, "data");
			int gameServer = -1;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
				else if (args[i] == "--seconds") seconds = double.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
				else if (args[i] == "--data") data = args[i + 1];
				else if (args[i] == "--game-server") gameServer = int.Parse(args[i + 1]);
				else { Console.Error.WriteLine("usage: player [--frames N] [--seconds S] [--data DIR] [--game-server PORT]"); return 2; }
			}
			if (gameServer >= 0) StartGameServer(gameServer);

			string run = Path.Combine(AppContext.BaseDirectory, "run");
			PointSetting("UNITY_STREAMING_ASSETS_PATH", Path.Combine(run, "streaming"));
			PointSetting("UNITY_PERSISTENT_DATA_PATH", Path.Combine(run, "persistent"));
			PointSetting("UNITY_DATA_PATH", Path.Combine(run, "data"));
			PointSetting("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(run, "cache"));
			PointSetting("UNITY_RESOURCES_PATH", Path.Combine(run, "resources"));

			Setup(data);
			// Ctrl+C closes the game as closing its window would.
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; Engine.Post(Application.Quit); };

			Stopwatch clock = Stopwatch.StartNew();
			int frame = 0;
			while (!Engine.quitRequested && (frames < 0 || frame < frames) && (seconds < 0 || clock.Elapsed.TotalSeconds < seconds))
			{
				Engine.Step();
				frame++;
				// Frames keep to real time, so what the game waits for (files, downloads) comes as in a player.
				double ahead = frame * Engine.frameTime - clock.Elapsed.TotalSeconds;
				if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
			}
			if (!Engine.quitRequested) Engine.Quit();
			Engine.Step();
			Debug.Log("player: " + frame + " frames");
			// The game's own threads (the log writer) end with the process, as when a player closes.
			Environment.Exit(0);
			return 0;
		}

		/// <summary>
		/// The game server's stand-in on 127.0.0.1 at the port given (the game connects to the port of MelteNoConfig's
		/// server, 8181), and the setting GAME_SERVER_HOST pointing the game's socket at it.
		/// </summary>
		public static GameServer.GameServerStandIn StartGameServer(int port)
		{
			GameServer.GameServerStandIn server = new GameServer.GameServerStandIn(port);
			Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
			Debug.Log("player: game server stand-in on 127.0.0.1:" + server.Port);
			return server;
		}

		static void PointSetting(string name, string folder)
		{
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)))
				Environment.SetEnvironmentVariable(name, folder);
		}

		/// <summary>
		/// Fills the streaming assets from the data folder and builds the scene's launcher object and the prefabs.
		/// Returns the launcher object.
		/// </summary>
		public static GameObject Setup(string data)
		{
			FillStreamingAssets(data);
			RegisterPrefabs();
			return CreateLauncher();
		}

		/// <summary>
		/// Copies data/streaming into the streaming assets and packs each folder of data/bundles, and data/lua as the
		/// Lua script bundle, into a bundle file (a zip archive) of the platform's bundle folder. The game reads Lua
		/// only from that bundle, each script encrypted as its config says, so the bundles are made here from
		/// plain files.
		/// </summary>
		public static void FillStreamingAssets(string data)
		{
			string streaming = Application.streamingAssetsPath;
			CopyFolder(Path.Combine(data, "streaming"), streaming);
			string bundles = Path.Combine(streaming, ElteZo.FrameConfig.Instance.AssetBundlesFolder(), ElteZo.BaseLoader.GetPlatformFolderForAssetBundles());
			Directory.CreateDirectory(bundles);
			foreach (string dir in Directory.GetDirectories(Path.Combine(data, "bundles")))
				Pack(dir, Path.Combine(bundles, Path.GetFileName(dir)), "", null);

			LuaFramework.GameFrameLuaConfig cfg = LuaFramework.GameFrameLuaConfig.Instance;
			Func<byte[], byte[]> encrypt = null;
			if (cfg.EditorConfig.EncryptLua())
				encrypt = b => ElteZo.PriraLin.Encrypt(b, cfg.RuntimeConfig.LuaScriptKey());
			Pack(Path.Combine(data, "lua"), Path.Combine(bundles, cfg.RuntimeConfig.LuaScriptAssetBundleName()), ".bytes", encrypt);
		}

		static void CopyFolder(string from, string to)
		{
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
			{
				string dest = Path.Combine(to, Path.GetRelativePath(from, file));
				Directory.CreateDirectory(Path.GetDirectoryName(dest));
				File.Copy(file, dest, true);
			}
		}

		static void Pack(string folder, string bundleFile, string suffix, Func<byte[], byte[]> transform)
		{
			if (File.Exists(bundleFile)) File.Delete(bundleFile);
			using (ZipArchive zip = ZipFile.Open(bundleFile, ZipArchiveMode.Create))
			{
				foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				{
					byte[] bytes = File.ReadAllBytes(file);
					if (transform != null) bytes = transform(bytes);
					string entry = Path.GetRelativePath(folder, file).Replace('\\', '/') + suffix;
					using (Stream s = zip.CreateEntry(entry).Open()) s.Write(bytes, 0, bytes.Length);
				}
			}
		}

		/// <summary>
		/// The prefabs the game loads: Prefabs/AppScript (the object GameLancher falls back to, holding
		/// MelteNo.GameApplication; kept inactive, as only its component's type is used), and the engine objects that
		/// the bundles' .prefab entries stand for: the stage object (the layers BaseStage looks for, the lists with the Canvas it gives the scene camera), the popups' blurred
		/// background (the RawImage BlurBackground shows its capture on), the tips (a text the ToolTip added to their
		/// copies shows; inactive until shown), the default dialog and the network waiting panel. These are assets, not
		/// scene objects: active but for the tips and the dialog, so their copies are, and kept over scene loads.
		/// </summary>
		public static void RegisterPrefabs()
		{
			GameObject app = new GameObject("AppScript");
			app.SetActive(false);
			app.AddComponent<MelteNo.GameApplication>();
			Resources.Register("Prefabs/AppScript", app);

			GameObject stage = Prefab("StageObject");
			foreach (string layer in new[] { "BackGround", "UIList", "NormalList", "PopList", "TipList", "TopMost" })
				Part(stage, layer, layer.EndsWith("List") ? new[] { typeof(Canvas) } : new Type[0]);
			new GameObject("StageScene").transform.SetParent(stage.transform, false);

			Prefab("blur_bg").AddComponent<UnityEngine.UI.RawImage>();
			foreach (string tips in new[] { "tooltips", "simple_tips" })
			{
				GameObject tip = Prefab(tips);
				tip.SetActive(false);
				Part(tip, "Text", typeof(UnityEngine.UI.Text));
			}

			// The default dialog: the parts its code finds by name in its GameObjectList, and the TweenScale that
			// GameObjectList.OnDisable resets (inactive, so that only its copies' tween plays; UIPanel shows them).
			GameObject dialog = Prefab("Dialog_Confirm_Cancel_UI");
			dialog.SetActive(false);
			dialog.AddComponent<NTween.TweenScale>();
			FramePlugins.GameObjectList parts = dialog.AddComponent<FramePlugins.GameObjectList>();
			parts.GameObjectLst = new System.Collections.Generic.List<GameObject>
			{
				Part(dialog, "content", typeof(UnityEngine.UI.Text)),
				Part(dialog, "title_text", typeof(UnityEngine.UI.Text)),
			};
			foreach (string button in new[] { "confirm", "cancel", "closeBtn" })
			{
				GameObject go = Part(dialog, button, typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.Button));
				Part(go, "Text", typeof(UnityEngine.UI.Text));
				parts.GameObjectLst.Add(go);
			}
			Prefab("timeloading");
		}

		static GameObject Part(GameObject parent, string name, params Type[] components)
		{
			GameObject go = new GameObject(name, typeof(RectTransform));
			foreach (Type t in components) go.AddComponent(t);
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name, typeof(RectTransform));
			UnityEngine.Object.DontDestroyOnLoad(go);
			Resources.Register(name, go);
			return go;
		}

		/// <summary>
		/// The scene: the launcher object with GameLancher and GameContext, and the UI camera, the UI list (a
		/// canvas) and the popup list that GameContext points at.
		/// </summary>
		public static GameObject CreateLauncher()
		{
			GameObject camera = new GameObject("UICamera");
			camera.AddComponent<Camera>();
			GameObject uiList = new GameObject("UIList");
			uiList.AddComponent<Canvas>();
			GameObject popList = new GameObject("PopList");
			popList.AddComponent<Canvas>();

			GameObject launcher = new GameObject("GameLancher");
			launcher.SetActive(false);
			FramePlugins.GameContext context = launcher.AddComponent<FramePlugins.GameContext>();
			context.UICamera = camera.transform;
			context.UIList = uiList.transform;
			context.PopList = popList.transform;
			launcher.AddComponent<FramePlugins.GameLancher>();
			launcher.SetActive(true);
			return launcher;
		}
	}
}
