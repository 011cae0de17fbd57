/*
 * Loads text assets through the asset service over zip bundles and checks three cases: a load by
 * name from a bundle with a manifest dependency, a failure reported as a null asset in the
 * callback, and a sync load that joins a pending async load.
 */
using ElteZo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class AssetTests : AssetServiceTest
	{
		[Fact]
		public void TextAssetLoadsByNameFromABundleThatDependsOnAnother()
		{
			Bundle("common", "assets/common/shared.txt", "shared");
			Bundle("ui_main", "assets/ui/hello.txt", "hello from ui");
			// ui_main lists common as its dependency, so the final assertion checks that loading
			// from ui_main also loaded common.
			AssetService assets = StartAssetService("ui_main: common", "common:");

			TextAsset loaded = null;
			string from = null;
			assets.LoadAsset<TextAsset>("ui/main", "hello", (t, bundle) => { loaded = t; from = bundle; });
			Assert.True(WaitFor(() => from != null));
			Assert.Equal("hello from ui", loaded.text);
			Assert.Equal("ui_main", from);
			string error;
			Assert.NotNull(AssetBundleManager.GetLoadedAssetBundle("common", out error));
		}

		[Fact]
		public void AMissingAssetOrBundleReportsFailureThroughTheCallback()
		{
			Bundle("ui_main", "assets/ui/hello.txt", "hello");
			AssetService assets = StartAssetService("ui_main:");

			bool called = false;
			// Preset to a non-null asset, so the null check proves the callback handed over null.
			TextAsset loaded = new TextAsset("x");
			assets.LoadAsset<TextAsset>("ui/main", "nothing", (t, bundle) => { called = true; loaded = t; });
			Assert.True(WaitFor(() => called));
			Assert.Null(loaded);

			called = false;
			loaded = new TextAsset("x");
			assets.LoadAsset<TextAsset>("ui/none", "hello", (t, bundle) => { called = true; loaded = t; });
			Assert.True(WaitFor(() => called));
			Assert.Null(loaded);
		}

		[Fact]
		public void LoadAssetSyncJoinsADownloadInProgressAndGivesNullForAFailedBundle()
		{
			Bundle("ui_main", "assets/ui/hello.txt", "hello", "assets/ui/other.txt", "other");
			StartAssetService("ui_main:");

			// Left pending so that the sync load of the same bundle below has to share its
			// download.
			AssetBundleLoadAssetOperation async = AssetBundleManager.LoadAssetAsync("ui_main", "hello", typeof(TextAsset));
			TextAsset other = AssetBundleManager.LoadAssetSync("ui_main", "other", typeof(TextAsset)) as TextAsset;
			Assert.Equal("other", other.text);
			Assert.True(WaitFor(() => async.IsDone(), 5));
			Assert.Equal("hello", async.GetAsset<TextAsset>().text);

			Assert.Null(AssetBundleManager.LoadAssetSync("ui_none", "hello", typeof(TextAsset)));
			// Repeated so that a bundle that already failed once still gives null, not an
			// exception.
			Assert.Null(AssetBundleManager.LoadAssetSync("ui_none", "hello", typeof(TextAsset)));
		}
	}
}
