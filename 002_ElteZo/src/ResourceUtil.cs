/*
 * Loads assets through the IAssetService from Services, retains each returned handle once and, if
 * a container is given, registers it through ExtendReleaseList.addToReleaseList. The two generic
 * loaders, one with a callback and one sync, do all the work; the typed wrappers only fix the type
 * argument. The wrappers that take one path string first split it at '|' into bundle path and
 * asset name. ReleaseLoadedAsset calls Release on a non-null handle.
 */
using ElteZo;
using UnityEngine;

public class ResourceUtil {

		#region 引用计数管理
    /// <summary>
    /// Callback-based load: the service gets true as its last argument and cb receives the asset.
    /// The handle is retained as soon as the call returns, before the callback fires, so the caller
    /// or container holds one count on it from then on.
    /// </summary>
    public static LoadedAsset LoadAssetToReleaseList<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb,
        IReleaseList container) where T : UnityEngine.Object
    {
        IAssetService assetService = Services.GetService<IAssetService>();
        LoadedAsset loadedAsset = assetService.LoadAsset<T>(bundlePath, assetName, cb, true);
        // A null handle is returned as is, with no Retain and no registration.
        if (loadedAsset != null)
        {
            // Retained before registration, so the handle carries this call's count even when
            // container is null; then only the caller can give it back through ReleaseLoadedAsset.
            loadedAsset.Retain();
            if (container != null)
            {
                ExtendReleaseList.addToReleaseList(container, loadedAsset);
            }
        }
        return loadedAsset;
    }

    /// <summary>
    /// Same retain and register steps with no callback, passing false as the service's last
    /// argument; the returned handle is the only result.
    /// </summary>
    public static LoadedAsset LoadAssetToReleaseListSync<T>(string bundlePath, string assetName, IReleaseList container)
        where T : UnityEngine.Object
    {
        IAssetService assetService = Services.GetService<IAssetService>();
        LoadedAsset loadedAsset = assetService.LoadAssetSync<T>(bundlePath, assetName, false);
        if (loadedAsset != null)
        {
            loadedAsset.Retain();
            if (container != null)
            {
                ExtendReleaseList.addToReleaseList(container, loadedAsset);
            }
        }
        return loadedAsset;
    }
    /// <summary>
    /// A null handle is ignored; otherwise one Release call, the counterpart of one Retain in the
    /// loaders above.
    /// </summary>
    public static void ReleaseLoadedAsset(LoadedAsset loadAsset)
    {
        if (loadAsset != null)
        {
            loadAsset.Release();
        }
    }
    /// <summary>
    /// Splits "bundle|asset" at each '|', so "ui/icons|sword" gives two parts. Without a '|' there
    /// is one part and the callers reading index 1 throw IndexOutOfRangeException; parts after
    /// index 1 are ignored by them.
    /// </summary>
    public static string[] SplitPathAndName(string assetPath)
    {
        string[] result = assetPath.Split('|');
        return result;

    }

		#region 简易调用方法，找不到合适的参数时用这组方法
    //简易调用：Object
    public static LoadedAsset LoadAssetToReleaseListObject(string bundlePath, string assetName, AssetLoadCallback<Object> cb, IReleaseList container)
    {
        // The type argument is inferred from cb, so this resolves to
        // LoadAssetToReleaseList<Object>.
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：GameObject
    public static LoadedAsset LoadAssetToReleaseListGameObject(string bundlePath, string assetName, AssetLoadCallback<GameObject> cb, IReleaseList container)
    {
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：Texture2D
    public static LoadedAsset LoadTexture2DAssetToReleaseList(string bundlePath, string assetName, AssetLoadCallback<Texture2D> cb, IReleaseList container)
    {
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：Texture2D
    public static LoadedAsset LoadTexture2DAssetToReleaseList(string assetPath, AssetLoadCallback<Texture2D> cb, IReleaseList container)
    {
        // Single-string form: the path is split and its first two parts passed on as bundle path
        // and asset name.
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseList(pathArray[0], pathArray[1], cb, container);
    }
    //简易调用：TextAsset
    public static LoadedAsset LoadTextAssetAssetToReleaseList(string bundlePath, string assetName, AssetLoadCallback<TextAsset> cb, IReleaseList container)
    {
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：TextAsset
    public static LoadedAsset LoadTextAssetAssetToReleaseList(string assetPath, AssetLoadCallback<TextAsset> cb, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseList(pathArray[0], pathArray[1], cb, container);
    }
    //简易调用：Sprite
    public static LoadedAsset LoadSpriteAssetToReleaseList(string bundlePath, string assetName, AssetLoadCallback<Sprite> cb, IReleaseList container)
    {
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：Sprite
    public static LoadedAsset LoadSpriteAssetToReleaseList(string assetPath, AssetLoadCallback<Sprite> cb, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseList(pathArray[0], pathArray[1], cb, container);
    }
    //简易调用：Mesh
    public static LoadedAsset LoadMeshAssetToReleaseList(string bundlePath, string assetName, AssetLoadCallback<Mesh> cb, IReleaseList container)
    {
        return LoadAssetToReleaseList(bundlePath, assetName, cb, container);
    }
    //简易调用：Mesh
    public static LoadedAsset LoadMeshAssetToReleaseList(string assetPath, AssetLoadCallback<Mesh> cb, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseList(pathArray[0], pathArray[1], cb, container);
    }

    //简易调用：Object
    public static LoadedAsset LoadAssetToReleaseListSyncObject(string bundlePath, string assetName, IReleaseList container)
    {
        // There is no callback to infer from, so the type argument is given explicitly.
        return LoadAssetToReleaseListSync<Object>(bundlePath, assetName, container);
    }
    //简易调用：GameObject
    public static LoadedAsset LoadAssetToReleaseListSyncGameObject(string bundlePath, string assetName, IReleaseList container)
    {
        return LoadAssetToReleaseListSync<GameObject>(bundlePath, assetName, container);
    }
    /// <summary>
    /// Unlike the wrappers above, this and the sync wrappers below are instance methods, so calling
    /// them needs a ResourceUtil instance.
    /// </summary>
    public LoadedAsset LoadTexture2DAssetToReleaseListSync(string bundlePath, string assetName, IReleaseList container)
    {
        return LoadAssetToReleaseListSync<Texture2D>(bundlePath, assetName, container);
    }
    public LoadedAsset LoadTexture2DAssetToReleaseListSync(string assetPath, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseListSync<Texture2D>(pathArray[0], pathArray[1], container);
    }
    public LoadedAsset LoadTextAssetToReleaseListSync(string bundlePath, string assetName, IReleaseList container)
    {
        return LoadAssetToReleaseListSync<TextAsset>(bundlePath, assetName, container);
    }
    public LoadedAsset LoadTextAssetToReleaseListSync(string assetPath, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseListSync<TextAsset>(pathArray[0], pathArray[1], container);
    }
    public LoadedAsset LoadSpriteAssetToReleaseListSync(string bundlePath, string assetName, IReleaseList container)
    {
        return LoadAssetToReleaseListSync<Sprite>(bundlePath, assetName, container);
    }
    public LoadedAsset LoadSpriteAssetToReleaseListSync(string assetPath, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseListSync<Sprite>(pathArray[0], pathArray[1], container);
    }
    public LoadedAsset LoadMeshAssetToReleaseListSync(string bundlePath, string assetName, IReleaseList container)
    {
        return LoadAssetToReleaseListSync<Mesh>(bundlePath, assetName, container);
    }
    public LoadedAsset LoadMeshAssetToReleaseListSync(string assetPath, IReleaseList container)
    {
        string[] pathArray = SplitPathAndName(assetPath);
        return LoadAssetToReleaseListSync<Mesh>(pathArray[0], pathArray[1], container);
    }
    #endregion

    #endregion
}
