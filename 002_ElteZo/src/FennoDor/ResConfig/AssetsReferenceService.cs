using System.Collections.Generic;
using ElteZo;

namespace FennoDor.ResConfig
{
    public static class AssetBundleCfg
    {
        public static void LoadPermanentAssetBundle()
        {
            var service = Services.GetService<ElteZo.IAssetService>();
        }
    }
    /// <summary>
    /// Holds assets under tags; an asset is retained once per tag however often it is added, and
    /// ClearAssetsRef releases each stored asset once.
    /// </summary>
    public class AssetsReferenceService : IService
    {
        Dictionary<string, List<LoadedAsset>> _refAssetsDict = new Dictionary<string, List<LoadedAsset>>();

        /// <summary>
        /// 抓取资源
        /// </summary>
        public void AddAssetRef(string tag, LoadedAsset asset)
        {
            List<LoadedAsset> list;
            if (!_refAssetsDict.TryGetValue(tag, out list))
            {
                list = new List<LoadedAsset>();
                _refAssetsDict.Add(tag, list);
            }
            // Retained only when first listed under the tag, as the clear makes one release for it.
            if (list.IndexOf(asset) < 0)
            {
                asset.Retain();
                list.Add(asset);
            }
        }

        /// <summary>
        /// 清除标签下的所有引用
        /// </summary>
        public void ClearAssetsRef(string tag)
        {
            List<LoadedAsset> list;
            if (_refAssetsDict.TryGetValue(tag, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] != null)
                    {
                        list[i].Release();
                    }
                }
                // Keeps the tag key with an empty list so later adds reuse it.
                list.Clear();
            }
        }
    }
}
