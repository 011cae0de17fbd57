namespace ElteZo
{
    /// <summary>
    /// An operation that ends with an asset; GetAsset gives null until it is done, or when the
    /// bundle or the asset could not be loaded.
    /// </summary>
    public abstract class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
    {
        public abstract T GetAsset<T>() where T : UnityEngine.Object;
    }
}
