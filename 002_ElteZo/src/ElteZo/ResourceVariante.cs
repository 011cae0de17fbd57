/*
 * Redirects an asset request to a variant bundle and asset when a variant suffix is set and that
 * bundle exists.
 */
using UnityEngine;

namespace ElteZo
{
    public static class ResourceVariante
    {
        /// <summary>
        /// An empty name turns the variant lookup off.
        /// </summary>
        private static string _variantName = string.Empty;

        public static void SetVarianteName(string variant)
        {
            _variantName = variant;
        }

        /// <summary>
        /// Appends the suffix to both names, e.g. bundle "ui/main" with suffix "_hd" becomes
        /// "ui/main_hd" and asset "icon" becomes "icon_hd" when that bundle exists. On false, both
        /// arguments are left unchanged.
        /// </summary>
        public static bool CheckAssetVariante(ref string assetbundle, ref string assetName)
        {
            string oldbundle = assetbundle, oldassetName = assetName;

            if (string.IsNullOrEmpty(_variantName))
            {
                return false;
            }

            if (AssetBundleManager.CheckAssetBundleExist(oldbundle + _variantName))
            {
                assetbundle = oldbundle + _variantName;
                assetName = oldassetName + _variantName;
                return true;
            }

            return false;
        }
    }
}
