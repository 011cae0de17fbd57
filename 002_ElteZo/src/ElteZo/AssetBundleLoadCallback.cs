/*
 * Callback signatures for asynchronous bundle and asset loads, both reporting the bundle name.
 */
using UnityEngine;

namespace ElteZo
{
	public delegate void AssetBundleLoadCallback(string assetBundleName);

	public delegate void AssetLoadCallback<T>(T t, string assetBundleName) where T : Object;
}
