using System;

namespace ElteZo
{
    /// <summary>
    /// One load that AssetService queues and runs in a channel: RequestLoad starts the operation,
    /// OnLoadSuccessful/OnLoadFailed end it and call the callbacks, with null when nothing loaded.
    /// </summary>
    public abstract class AssetLoadRequest : IDisposable
    {
        public string AssetBundlePath;
        public string AssetName;
        public AssetBundleLoadAssetOperation mLoadOperation;

        private Action<UnityEngine.Object, string> _callbacks;

        public bool Done { get; protected set; }

        /// <summary>
        /// Starts the load; null when it cannot start.
        /// </summary>
        public virtual AssetBundleLoadAssetOperation RequestLoad()
        {
            Done = false;
            return AssetBundleManager.LoadAssetAsync(AssetBundlePath, AssetName, AssetType);
        }

        protected abstract Type AssetType { get; }

        public abstract void OnLoadSuccessful();

        public virtual void OnLoadFailed()
        {
            Diagnostic.Error("load asset failed, bundle:{0} asset:{1}", AssetBundlePath, AssetName);
            mLoadOperation = null;
            Done = true;
            DoDoneAction();
        }

        /// <summary>
        /// Adds a callback of another asset type than the request's own.
        /// </summary>
        public void AddCallback<T>(AssetLoadCallback<T> cb) where T : UnityEngine.Object
        {
            _callbacks += (obj, bundle) => cb(obj as T, bundle);
        }

        /// <summary>
        /// Calls, once, the callbacks added so far.
        /// </summary>
        public virtual void DoDoneAction()
        {
            Action<UnityEngine.Object, string> callbacks = _callbacks;
            _callbacks = null;
            if (callbacks != null)
            {
                try
                {
                    callbacks(LoadedObject, AssetBundlePath);
                }
                catch (Exception e)
                {
                    Diagnostic.Error(e);
                }
            }
        }

        protected abstract UnityEngine.Object LoadedObject { get; }

        public virtual void Dispose()
        {
            _callbacks = null;
            mLoadOperation = null;
        }
    }
}
