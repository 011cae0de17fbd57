/*
 * Loads all assets of one type from an asset bundle in steps. Each Update asks AssetBundleManager
 * for the loaded bundle. Once the bundle is available, Update starts LoadAllAssetsAsync and sets
 * m_Request; once a download error is reported, Update records it. IsDone becomes true when that
 * request finishes or an error was recorded. GetAsset then searches the loaded assets.
 */
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Loads every asset of the type from a bundle; GetAsset gives the one named assetName, or the
    /// first when no name is given.
    /// </summary>
    public class AssetBundleLoadAllAssetOperation : AssetBundleLoadAssetOperationFull
    {
        public AssetBundleLoadAllAssetOperation(string bundleName, string assetName, System.Type type)
            : base(bundleName, assetName, type)
        {
        }

        protected override AssetBundleRequest StartRequest(AssetBundle bundle)
        {
            return bundle.LoadAllAssetsAsync(m_Type);
        }

        public override T GetAsset<T>()
        {
            // Before the request has finished, no asset is returned.
            if (m_Request == null || !m_Request.isDone)
                return null;
            Object[] all = m_Request.allAssets;
            for (int i = 0; i < all.Length; i++)
            {
                T asset = all[i] as T;
                // Example: with assets "x" and "y" and m_AssetName "y", the second one is
                // returned. An empty name returns the first asset that is a T.
                if (asset != null && (string.IsNullOrEmpty(m_AssetName) || asset.name == m_AssetName))
                    return asset;
            }
            return null;
        }

        public override bool IsDone()
        {
            if (m_DownloadingError != null)
                return true;
            return m_Request != null && m_Request.isDone;
        }

        public override bool Update()
        {
            // After a request has started or an error was recorded, Update returns false and
            // starts nothing new.
            if (m_Request != null || m_DownloadingError != null)
                return false;
            // The out argument stores any reported error in m_DownloadingError for IsDone to read.
            LoadedAssetBundle bundle = AssetBundleManager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = StartRequest(bundle.m_AssetBundle);
                return false;
            }
            if (m_DownloadingError != null)
            {
                // The bundle name and error text go to Diagnostic.Error, and IsDone already
                // reports true.
                Diagnostic.Error("load assetbundle {0} failed: {1}", m_AssetBundleName, m_DownloadingError);
                return false;
            }
            // True is returned while the bundle is neither loaded nor failed, so the next Update
            // asks again.
            return true;
        }
    }
}
