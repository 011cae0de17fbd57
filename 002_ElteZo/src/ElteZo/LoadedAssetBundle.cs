using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// A bundle AssetBundleManager has loaded. The count starts at one for the bundle itself;
    /// every loaded bundle that depends on it adds one, and it is unloaded when the count drops to
    /// zero.
    /// </summary>
    public class LoadedAssetBundle
    {
        public AssetBundle m_AssetBundle;
        public int m_ReferencedCount;

        public LoadedAssetBundle(AssetBundle assetBundle)
        {
            m_AssetBundle = assetBundle;
            m_ReferencedCount = 1;
        }
    }
}
