/*
 * Wraps a bundle-only load for AssetService. SetUp fills a pooled request, and the base
 * RequestLoad starts it with AssetType. OnLoadSuccessful asks AssetBundleManager itself before it
 * marks the request done and runs CB and then the base callbacks, which get a null object. Dispose
 * returns the request to the pool.
 */
using System;

namespace ElteZo
{
    /// <summary>
    /// The load of a bundle alone (queued with an empty asset name); CB gets the bundle's name.
    /// Requests come from the pool and go back to it on Dispose.
    /// </summary>
    public class AssetBundleLoadRequest : AssetLoadRequest
    {
        private class Pool : Utility.CommonPool<AssetBundleLoadRequest>
        {
            /// <summary>
            /// The lambda can reach the private Clear because Pool is nested in this class.
            /// </summary>
            public Pool() : base(null, r => r.Clear())
            {
            }

            protected override AssetBundleLoadRequest AllocObject()
            {
                return new AssetBundleLoadRequest();
            }
        }

        public static readonly Utility.CommonPool<AssetBundleLoadRequest> _AssetBundleLoadRequestPool = new Pool();

        public AssetBundleLoadCallback CB;

        private LoadedAssetContainer _container;
        private bool _loaded;

        public void SetUp(string bundlePath, string assetName, LoadedAssetContainer container)
        {
            AssetBundlePath = bundlePath;
            AssetName = assetName;
            _container = container;
            _loaded = false;
            Done = false;
        }

        protected override Type AssetType
        {
            get { return typeof(UnityEngine.Object); }
        }

        protected override UnityEngine.Object LoadedObject
        {
            get { return null; }
        }

        /// <summary>
        /// The loaded bundle, once loaded.
        /// </summary>
        public UnityEngine.AssetBundle AB
        {
            get
            {
                string error;
                // The bundle is looked up on each access, so this is null before a successful load
                // or once the manager no longer holds the bundle.
                LoadedAssetBundle bundle = _loaded ? AssetBundleManager.GetLoadedAssetBundle(AssetBundlePath, out error) : null;
                return bundle != null ? bundle.m_AssetBundle : null;
            }
        }

        public override void OnLoadSuccessful()
        {
            string error;
            // The operation's success is not relied on: the manager is asked again. A missing
            // bundle is logged, and CB still gets the path while AB stays null.
            _loaded = AssetBundleManager.GetLoadedAssetBundle(AssetBundlePath, out error) != null;
            mLoadOperation = null;
            if (!_loaded)
                Diagnostic.Error("load assetbundle failed: {0} {1}", AssetBundlePath, error);
            Done = true;
            DoDoneAction();
        }

        public override void DoDoneAction()
        {
            // CB is cleared before it runs, so a second DoDoneAction does not call it again. An
            // exception it throws is logged, so the base callbacks still run.
            AssetBundleLoadCallback cb = CB;
            CB = null;
            if (cb != null)
            {
                try
                {
                    cb(AssetBundlePath);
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
            base.Dispose();
            // After this the pool may hand the object to another load, so no reference to it may
            // be kept.
            _AssetBundleLoadRequestPool.Release(this);
        }

        private void Clear()
        {
            CB = null;
            _container = null;
            _loaded = false;
        }
    }
}
