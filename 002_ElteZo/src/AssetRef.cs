/*
 * Keeps a loaded asset referenced from a scene GameObject through one AssetRef component, which
 * AddRef reuses or adds; OnDestroy drops the reference.
 */
using UnityEngine;

public class AssetRef : MonoBehaviour {
		
    private Object asset;

    public void Hold(UnityEngine.Object obj)
    {
        asset = obj;
    }

    void OnDestroy()
    {
        asset = null;
    }

    public static void AddRef(GameObject go, UnityEngine.Object assetObj)
    {
        if (go != null && assetObj != null)
        {
            if (go.scene.rootCount == 0)
            {
                //不要添加Asset里面的资源，如果是克隆的资源是没有Unity Prefab连接记录的。
                Debug.LogError("AddRef error, go is Asset: " + go.name);
                return;
            }

            AssetRef assetRef = go.GetComponent<AssetRef>();
            if (assetRef == null)
            {
                assetRef = go.AddComponent<AssetRef>();
            }
            // Hold replaces any earlier asset, so each GameObject keeps at most one asset this
            // way.
            assetRef.Hold(assetObj);
        }
    }
}
