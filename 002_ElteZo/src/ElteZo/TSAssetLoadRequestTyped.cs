/*
 * Loads one asset of type T from an asset bundle into a LoadedAsset record and passes it to a
 * callback. SetUp fills the request and points the record back at it. The result then comes in one
 * of two ways: OnLoadSuccessful takes it from the pending load operation, and LoadSync loads it at
 * once. Either way, a non-null asset is stored on the record, the request is marked done and
 * DoDoneAction runs. DoDoneAction clears CB before calling it, so a second call does not run the
 * callback again.
 */
using System;

namespace ElteZo
{
    /// <summary>
    /// The load of one asset of type T into its LoadedAsset record.
    /// </summary>
    public class TSAssetLoadRequestTyped<T> : AssetLoadRequest where T : UnityEngine.Object
    {
        public AssetLoadCallback<T> CB;

        public LoadedAsset Asset { get; set; }

        public void SetUp(string bundlePath, string assetName, AssetLoadCallback<T> cb, LoadedAsset loadedAsset)
        {
            AssetBundlePath = bundlePath;
            AssetName = assetName;
            CB = cb;
            Asset = loadedAsset;
            // Resets Done so that a request set up again counts as pending.
            Done = false;
            if (loadedAsset != null)
                loadedAsset.LoadRequest = this;
        }

        protected override Type AssetType
        {
            get { return typeof(T); }
        }

        protected override UnityEngine.Object LoadedObject
        {
            // The value comes from the record, not from the load operation, so without a record
            // the callback receives null even after a successful load.
            get { return Asset != null ? Asset.GetAsset<T>() : null; }
        }

        public override void OnLoadSuccessful()
        {
            T obj = mLoadOperation != null ? mLoadOperation.GetAsset<T>() : null;
            mLoadOperation = null;
            if (obj == null)
                Diagnostic.Error("load asset failed, bundle:{0} asset:{1} type:{2}", AssetBundlePath, AssetName, typeof(T).Name);
            else if (Asset != null)
                Asset.Asset = obj;
            Done = true;
            DoDoneAction();
        }

        /// <summary>
        /// Loads at once, the bundle too when it is not loaded yet.
        /// </summary>
        public void LoadSync()
        {
            UnityEngine.Object obj = AssetBundleManager.LoadAssetSync(AssetBundlePath, AssetName, typeof(T));
            if (obj == null)
                Diagnostic.Error("load asset failed, bundle:{0} asset:{1} type:{2}", AssetBundlePath, AssetName, typeof(T).Name);
            else if (Asset != null)
                Asset.Asset = obj;
            Done = true;
            DoDoneAction();
        }

        public override void DoDoneAction()
        {
            AssetLoadCallback<T> cb = CB;
            CB = null;
            if (cb != null)
            {
                // Exceptions from the callback are logged so that base.DoDoneAction still runs.
                try
                {
                    cb(LoadedObject as T, AssetBundlePath);
                }
                catch (Exception e)
                {
                    Diagnostic.Error(e);
                }
            }
            base.DoDoneAction();
        }

        public override void Dispose()
        {
            CB = null;
            base.Dispose();
        }
    }
}
