/*
 * Runs the base asset load for the manifest and, once the request finishes, stores the result on
 * AssetBundleManager in the internal or external slot chosen at construction. IsDone stays false
 * until that hand-over or a bundle error, so callers yielding on it resume only after the manager
 * has the manifest.
 */
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Loads the AssetBundleManifest from the platform's manifest bundle and hands it to
    /// AssetBundleManager, as the packaged (internal) or the downloaded (external) manifest.
    /// </summary>
    public class AssetBundleLoadManifestOperation : AssetBundleLoadAssetOperationFull
    {
        private readonly bool _external;

        public AssetBundleLoadManifestOperation(string bundleName, string assetName, System.Type type, bool external)
            : base(bundleName, assetName, type)
        {
            _external = external;
        }

        private bool _handedOver;

        public override bool Update()
        {
            if (_handedOver)
                return false;
            base.Update();
            // Before a request exists, updates go on until the base reports the bundle failed.
            if (m_Request == null)
                return !base.IsDone();
            // The base stops asking for updates once the request starts; this keeps them coming
            // until the request finishes, so the hand-over can happen.
            if (!m_Request.isDone)
                return true;
            AssetBundleManifest manifest = GetAsset<AssetBundleManifest>();
            if (_external)
                AssetBundleManager.AssetBundleManifestObjectExternal = manifest;
            else
                AssetBundleManager.AssetBundleManifestObject = manifest;
            _handedOver = true;
            return false;
        }

        public override bool IsDone()
        {
            return m_DownloadingError != null || _handedOver;
        }
    }
}
