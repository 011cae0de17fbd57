/*
 * Holds a component's asset references and loads bundle assets on request. Directly referenced
 * objects live in allTypesAsset, grouped under a name and looked up by that name or by position.
 * Bundle assets are described by AssetItem entries and loaded through ResourceUtil, with this
 * container passed as the release list. The same container is handed to
 * ExtendReleaseList.DisposeReleaseList when it is destroyed. Name lookups for bundle entries are
 * cached in AssetDic after the first successful scan.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using ElteZo;

namespace ElteZo {
[Serializable]
public class AssetItem {
    /// <summary>
    /// Expected as "bundleName|assetName". A value that does not split into exactly two parts on
    /// '|' is never matched by name and loads nothing. For example, "ui/icons|star" is bundle
    /// "ui/icons", asset "star".
    /// </summary>
    public string assetPathName;
    public string AssetType;
}

[Serializable]
public class TypedAssetList {
    public string assetName;
    public List<UnityEngine.Object> objectList = new List<UnityEngine.Object>();
}

public class AssetContainer : MonoBehaviour, IPrebuildComponent, IReleaseList {
	public bool isWeakness = true;

	/// <summary>
	/// Maps an asset name to its AssetBundleList entry and is filled only on a hit in
	/// LoadAssetByAssetName, so a name that is not found is scanned again on every call.
	/// </summary>
	private Dictionary<string, AssetItem> AssetDic = new Dictionary<string, AssetItem>();

	[SerializeField]
	protected List<UnityEngine.Object> assetList;
	
	[SerializeField]
	protected List<AssetItem> assetBundleList;

	[SerializeField]
	protected List<TypedAssetList> allTypesAsset;
	
	public List<IRefCounter> AutoReleaseList { get; set; }

	public List<UnityEngine.Object> AssetList {
		get {
			return this.assetList;
		}
	}

	public List<AssetItem> AssetBundleList {
		get {
			return this.assetBundleList;
		}
	}

	public List<TypedAssetList> AllTypesAsset {
		get {
			return this.allTypesAsset;
		}
	}

	protected virtual void OnDestroy() {
		ExtendReleaseList.DisposeReleaseList(this);
	}

	/// <summary>
	/// Only the first group whose name matches is examined. If that group has no object of the
	/// requested type, the search stops and returns null instead of trying later groups with the
	/// same name. IsInstanceOfType also accepts subclasses of type.
	/// </summary>
	public UnityEngine.Object GetObjectByAssetName(string assetName, Type type) {
		UnityEngine.Object result = null;
		foreach (var item in this.allTypesAsset) {
			if (item.assetName == assetName) {
				foreach (var o in item.objectList) {
					if (type.IsInstanceOfType(o)) {
						result = o;
						break;
					}
				}
				break;
			}
		}
		return result;
	}

	public UnityEngine.Object GetObjectByIndex(int index, Type type) {
		UnityEngine.Object result = null;
		// Only the upper bound is checked, so the index is expected to be zero or more.
		if (this.allTypesAsset.Count > index) {
			foreach (var o in this.allTypesAsset[index].objectList) {
				if (type.IsInstanceOfType(o)) {
					result = o;
					break;
				}
			}
		}
		return result;
	}

	
	public LoadedAsset LoadAssetByAssetName(string assetName,  Action<UnityEngine.Object, string> cb, Type type) {
		LoadedAsset loadedAsset = null;
		AssetItem assetItem = null;
		if(AssetDic.ContainsKey(assetName))
		{
			assetItem = AssetDic[assetName];
		}
		else
		{
			// Compares only the part after '|' with assetName; the bundle part plays no role in
			// the match.
			foreach (var item in this.AssetBundleList) {
				string[] assetInfo = item.assetPathName.Split('|');
				if (assetInfo.Length == 2 && assetInfo[1] == assetName) {
					assetItem = item;
					AssetDic.Add(assetName,item);
				}
			}
		}
		
		if (assetItem == null) {
			Diagnostic.Log("****************************** AssetContainer LoadAssetByAssetName item == null ");
			return loadedAsset;
			
		}
		
		loadedAsset = LoadAsset(assetItem, cb, type);
		return loadedAsset;
	}

	public LoadedAsset LoadAssetByIndex(int index, Action<UnityEngine.Object, string> cb, Type type) {
		LoadedAsset loadedAsset = null;
		AssetItem assetItem = null;
		if (this.AssetBundleList.Count > index) {
			assetItem = this.assetBundleList[index];
		}

		if (assetItem == null) {
			Diagnostic.Log("****************************** AssetContainer LoadAssetByIndex item == null ");
			return loadedAsset;
		}

		loadedAsset = LoadAsset(assetItem, cb, type);
		return loadedAsset;
	}
		
	/// <summary>
	/// Dispatches on exact type equality, so only Sprite, GameObject, Shader, Texture2D and
	/// Material are loaded. Any other type, including a subclass of one of these, returns null
	/// without loading.
	/// </summary>
	private LoadedAsset LoadAsset(AssetItem assetItem, Action<UnityEngine.Object, string> cb, Type type) {
		LoadedAsset loadedAsset = null;
		

		string[] assetInfo = assetItem.assetPathName.Split('|');
					
		if (assetInfo.Length == 2) {
			string assetBundleName = assetInfo[0];
			string nameString = assetInfo[1];

			if (type == typeof(UnityEngine.Sprite)) {
				AssetLoadCallback<UnityEngine.Sprite> assetLoadcb = delegate (UnityEngine.Sprite go, string _nameString) {
					// Unity's overloaded == reports a destroyed component as null, so a load that
					// finishes after this container is destroyed never reaches cb.
					if (this == null) {
					} else {
						if (cb != null) {
							cb(go, _nameString);
						}
					}
				};

				loadedAsset = ResourceUtil.LoadAssetToReleaseList<UnityEngine.Sprite>(assetBundleName, nameString, assetLoadcb, this);
			} else if (type == typeof(UnityEngine.GameObject)) {
				AssetLoadCallback<UnityEngine.GameObject> assetLoadcb = delegate (UnityEngine.GameObject go, string _nameString) {
					if (this == null) {
					} else {
						
						if (cb != null) {
							cb(go, _nameString);
						}
					}
				};

				loadedAsset = ResourceUtil.LoadAssetToReleaseList<UnityEngine.GameObject>(assetBundleName, nameString, assetLoadcb, this);
			} else if (type == typeof(Shader)) {
				AssetLoadCallback<Shader> assetLoadcb = delegate(Shader go, string _nameString) {
					if (this == null) {
					} else {
						if (cb != null) {
							cb(go, _nameString);
						}
					}
				};

				loadedAsset = ResourceUtil.LoadAssetToReleaseList<Shader>(assetBundleName, nameString, assetLoadcb, this);
			} else if (type == typeof(Texture2D)) {
				AssetLoadCallback<Texture2D> assetLoadcb = delegate(Texture2D go, string _nameString) {
					if (this == null) {
					} else {
						if (cb != null) {
							cb(go, _nameString);
						}
					}
				};

				loadedAsset = ResourceUtil.LoadAssetToReleaseList<Texture2D>(assetBundleName, nameString, assetLoadcb, this);
			} else if (type == typeof(Material)) {
				AssetLoadCallback<Material> assetLoadcb = delegate(Material go, string _nameString) {
					if (this == null) {
					} else {
						if (cb != null) {
							cb(go, _nameString);
						}
					}
				};

				loadedAsset = ResourceUtil.LoadAssetToReleaseList<Material>(assetBundleName, nameString, assetLoadcb, this);
			}
		}
		
		return loadedAsset;
	}
}

}
