using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using ElteZo;
using FramePlugins;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Base of the tests that load through the game's AssetService, started the way SystemManager starts it
	/// over bundles (zip archives for the stand-in) that the test writes into the streaming assets.
	/// </summary>
	public abstract class AssetServiceTest : EngineTest
	{
		protected AssetServiceTest()
		{
			ClearStatics();
		}

		public override void Dispose()
		{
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

		protected string BundlesPath
		{
			get
			{
				string bundles = Path.Combine(StreamingPath, FrameConfig.Instance.AssetBundlesFolder(), BaseLoader.GetPlatformFolderForAssetBundles());
				Directory.CreateDirectory(bundles);
				return bundles;
			}
		}

		/// <summary>Writes the bundle <paramref name="name"/>: entry names and contents in pairs.</summary>
		protected void Bundle(string name, params object[] entries)
		{
			using (ZipArchive zip = ZipFile.Open(Path.Combine(BundlesPath, name), ZipArchiveMode.Create))
				for (int i = 0; i < entries.Length; i += 2)
				{
					byte[] bytes = entries[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)entries[i + 1]);
					using (Stream s = zip.CreateEntry((string)entries[i]).Open()) s.Write(bytes, 0, bytes.Length);
				}
		}

		/// <summary>
		/// version.ini, the asset catalog and the platform's manifest bundle (its lines `bundle: dependencies`),
		/// then the asset service, waited for until it registers.
		/// </summary>
		protected AssetService StartAssetService(params string[] manifestLines)
		{
			File.WriteAllText(Path.Combine(StreamingPath, "version.ini"), "ResourceVersion=100000\nBundleVersion=1.0.0\nBuildMode=debug\n");
			File.WriteAllText(Path.Combine(BundlesPath, GameEnvironment.Instance.AssetCfgAllFile), "ResourceVersion=100000\n");
			Bundle(BaseLoader.GetPlatformFolderForAssetBundles(), "AssetBundleManifest", string.Join("\n", manifestLines));

			var assets = new GameObject("Assets").AddComponent<AssetService>();
			assets.StartCoroutine(assets.Initialize());
			Assert.True(WaitFor(() => Services.GetService<IAssetService>() != null));
			return assets;
		}
	}
}
