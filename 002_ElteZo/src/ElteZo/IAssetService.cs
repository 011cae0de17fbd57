/*
 * Service for loading and unloading asset bundles and the assets inside them. Loads run either
 * asynchronously through callbacks or synchronously, and each asset load returns a LoadedAsset
 * handle. Callers also get status flags for loading and unloading, a concurrency switch, and calls
 * to clear caches, unload unused bundles and assets, and pause load updates.
 */
using UnityEngine;

namespace ElteZo
{
	public interface IAssetService : IService {

	    AssetBundleLoadRequest LoadAssetBundle(string bundlePath, AssetBundleLoadCallback cb);

	    void UnloadAssetBundle(string bundlePath);

	    /// <summary>
	    /// cacheable defaults to false in both the callback overload and the synchronous overload.
	    /// </summary>
	    LoadedAsset LoadAsset<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb, bool cacheable = false) where T : UnityEngine.Object;

	    LoadedAsset LoadAssetSync<T>(string bundlePath, string assetName, bool cacheable = false) where T : UnityEngine.Object;

	    void UnLoadBundleAllAsset(string bundlePath);

	    void loadLevel(string bundlePath, string levelName);

        /// <summary>
        /// 是否正在加载
        /// </summary>
        /// <returns></returns>
        bool Loading
        {
            get;
        }

        /// <summary>
        /// 是否并发加载，可提高同时加载速度，但是占用的内存较大，慎用。默认为false。
        /// </summary>
        /// <value></value>
        bool LoadConcurrency
        {
            // Write-only, so callers cannot read back the current concurrency mode.
            set;
        }

        /// <summary>
        /// 是否正在卸载Unity资源。
        /// </summary>
        /// <returns></returns>
        bool AssetUnloading
        {
            get;
        }

        /// <summary>
        /// 不管是否设置了自动卸载，都一次性强制卸载，stage切换的时候调用这个
        /// </summary>
        void UnloadUnusedLoadedAsset();

        void RequestUnloadUnityUnusedAsset();


        void ClearCacheAssets();
        void UnloadUnusedAssetBundle();
        /// <summary>
        /// Takes a whole array of bundle paths in one call rather than a single path.
        /// </summary>
        void SetResidentAB(string[] bundlePathArray);
        void PauseAssetLoadUpdate(bool isPause);
    }
}
