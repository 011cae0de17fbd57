/*
 * Polls AssetBundleManager on each Update until it reports the bundle loaded, then starts an
 * asynchronous load of the named asset of m_Type from it; with an empty name it stops at the
 * bundle. Update asks for more updates only while the bundle is neither loaded nor failed. IsDone
 * then follows the bundle state or the asset request, so a failed bundle ends the operation and
 * GetAsset gives null.
 */
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Loads one asset from a bundle once AssetBundleManager has the bundle (and its dependencies).
    /// An empty asset name loads the bundle alone. It is done with no asset when the bundle failed.
    /// </summary>
    public class AssetBundleLoadAssetOperationFull : AssetBundleLoadAssetOperation
    {
        protected string m_AssetBundleName;
        protected string m_AssetName;
        protected System.Type m_Type;
        protected string m_DownloadingError;
        protected AssetBundleRequest m_Request;
        protected bool m_BundleLoaded;

        public AssetBundleLoadAssetOperationFull(string bundleName, string assetName, System.Type type)
        {
            m_AssetBundleName = bundleName;
            m_AssetName = assetName;
            m_Type = type;
        }

        public override T GetAsset<T>()
        {
            // The asset is cast with as, so a T that does not match the loaded object also gives
            // null.
            if (m_Request != null && m_Request.isDone)
                return m_Request.asset as T;
            return null;
        }

        public override bool Update()
        {
            // Once the bundle has loaded or failed, later calls do no work and ask for no more
            // updates.
            if (m_Request != null || m_BundleLoaded || m_DownloadingError != null)
                return false;

            LoadedAssetBundle bundle = AssetBundleManager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_BundleLoaded = true;
                if (!string.IsNullOrEmpty(m_AssetName))
                    m_Request = StartRequest(bundle.m_AssetBundle);
                return false;
            }
            // A null bundle with no error counts as still loading, so true keeps the updates
            // coming.
            if (m_DownloadingError != null)
            {
                Diagnostic.Error("load assetbundle {0} failed: {1}", m_AssetBundleName, m_DownloadingError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Subclasses can override this to change how the asset is requested from the bundle.
        /// </summary>
        protected virtual AssetBundleRequest StartRequest(AssetBundle bundle)
        {
            return bundle.LoadAssetAsync(m_AssetName, m_Type);
        }

        public override bool IsDone()
        {
            if (m_DownloadingError != null)
                return true;
            if (string.IsNullOrEmpty(m_AssetName))
                return m_BundleLoaded;
            return m_Request != null && m_Request.isDone;
        }
    }
}
