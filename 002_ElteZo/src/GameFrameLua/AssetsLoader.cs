/*
 * Keeps track of every asset and bundle request made through one owner, so they can be awaited
 * together and released together. LoadAsset<T> splits the path, hands loading to ResourceUtil with
 * this loader as the owner, and records the returned LoadedAsset. LoadBundle does the same through
 * IAssetService. The non-generic LoadAsset maps a runtime System.Type onto one of seven generic
 * instantiations for callers that hold only a Type. WaitForComplete polls the recorded entries
 * once per frame. ClearReleaseList and ReleaseAsset update the release list and the local list
 * together, so the two stay in step.
 */
using System.Collections;
using System.Collections.Generic;
using ElteZo;
using UnityEngine;
using GameFrameLua;

namespace GameFrameLua
{
    /// <summary>
    /// 加载项目中用到的资源，每个用到资源的地方都应该拥有自己的AssetLoader对象
    /// 所有该对象持有的资源在AssetLoader.Destroy()时应该被强制释放
    /// </summary>
    public class AssetsLoader : QuaveTor
    {
        #region attibutes

        /// <summary>
        /// Only LoadedAsset and AssetBundleLoadRequest objects are added, through the two
        /// AddLoadedAsset overloads. The list is typed object so that both kinds fit, and
        /// IsObjectLoaded throws for any other kind.
        /// </summary>
        List<object> assets = new List<object>();

        #endregion attibutes

        #region public method

        public void AddLoadedAsset(LoadedAsset asset)
        {
            assets.Add(asset);
        }

        public void AddLoadedAsset(AssetBundleLoadRequest asset)
        {
            assets.Add(asset);
        }

        /// <summary>
        /// Dispatch is by exact Type equality, with no check for derived types. A type not listed,
        /// for example typeof(AudioClip), throws NotSupportedException instead of falling back to
        /// the UnityEngine.Object branch.
        /// </summary>
        public LoadedAsset LoadAsset(System.Type T, string assetPath, AssetLoadCallback<UnityEngine.Object> cb)
        {
            if (T == typeof(GameObject))
            {
                return LoadAssetInner<GameObject>(assetPath, cb);
            }
            else if (T == typeof(Mesh))
            {
                return LoadAssetInner<Mesh>(assetPath, cb);
            }
            else if (T == typeof(Shader))
            {
                return LoadAssetInner<Shader>(assetPath, cb);
            }
            else if (T == typeof(Sprite))
            {
                return LoadAssetInner<Sprite>(assetPath, cb);
            }
            else if (T == typeof(Texture2D))
            {
                return LoadAssetInner<Texture2D>(assetPath, cb);
            }
            else if (T == typeof(TextAsset))
            {
                return LoadAssetInner<TextAsset>(assetPath, cb);
            }
            else if (T == typeof(UnityEngine.Object))
            {
                return LoadAssetInner<UnityEngine.Object>(assetPath, cb);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Adapts the untyped callback to the typed AssetLoadCallback&lt;T&gt;. The typed obj
        /// converts implicitly to UnityEngine.Object. A null cb is passed on as null rather than
        /// wrapped, so no empty lambda is installed.
        /// </summary>
        LoadedAsset LoadAssetInner<T>(string assetPath, AssetLoadCallback<UnityEngine.Object> cb) where T : UnityEngine.Object
        {
            if (cb == null)
            {
                return LoadAsset<T>(assetPath, null);
            }
            else
            {
                return LoadAsset<T>(assetPath, (T obj, string path) =>
                {
                    cb(obj, path);
                });
            }
        }

        public AssetBundleLoadRequest LoadBundle(string bundlePath, AssetBundleLoadCallback cb)
        {
            // The request is recorded as well as returned, so WaitForComplete also waits for
            // bundles and ClearReleaseList forgets them.
            var request = Services.GetService<IAssetService>().LoadAssetBundle(bundlePath, cb);
            AddLoadedAsset(request);
            return request;
        }

        public LoadedAsset LoadAsset<T>(string assetPath, AssetLoadCallback<T> cb) where T : UnityEngine.Object
        {
            string[] path_name = ResourceUtil.SplitPathAndName(assetPath);
            // Passing this makes the loader the owner in ResourceUtil's release list, which
            // ClearReleaseList later disposes through ExtendReleaseList.
            LoadedAsset ret = ResourceUtil.LoadAssetToReleaseList<T>(path_name[0], path_name[1], cb, this);
            AddLoadedAsset(ret);
            return ret;
        }

        /// <summary>
        /// A LoadedAsset counts as loaded when IsLoaded is true or its LoadRequest is Done. A
        /// bundle request counts as loaded when it is Done.
        /// </summary>
        bool IsObjectLoaded(object asset)
        {
            if (asset is LoadedAsset)
            {
                LoadedAsset la = asset as LoadedAsset;
                if (la.IsLoaded)
                {
                    return true;
                }
                // 当触发OnLoad事件时还未对LoadedAsset exe 赋值
                // 虽然不是很爽，但是先这么着
                return la.LoadRequest.Done;
            }
            else if (asset is AssetBundleLoadRequest)
            {
                return ((AssetBundleLoadRequest)asset).Done;
            }
            else
            {
                throw new System.NotSupportedException("not supported asset:" + asset);
            }
        }

        /// <summary>
        /// Coroutine: each frame it re-scans the whole list, stopping at the first entry that is
        /// not loaded, then yields null to wait one frame. Entries added while it waits are picked
        /// up on the next pass. With an empty list it finishes on the first step and runs the
        /// callback at once. The callback runs exactly once, after every entry reports loaded.
        /// </summary>
        public IEnumerator WaitForComplete(System.Action callback = null)
        {
            while (true)
            {
                bool all_loaded = true;
                foreach (var c in assets)
                {
                    if (!IsObjectLoaded(c))
                    {
                        all_loaded = false;
                        break;
                    }
                }
                if (all_loaded)
                {
                    break;
                }
                yield return null;
            }
            if (callback != null)
            {
                callback();
            }
        }

        //释放所有资源
        public void ClearReleaseList()
        {
            // The release list is disposed first, then the local list is emptied so
            // WaitForComplete no longer sees the disposed entries.
            ExtendReleaseList.DisposeReleaseList(this);
            assets.Clear();
        }

        /// <summary>
        /// 直接调用LoadedAsset的Dispose方法释放资源时，需要清空ReleaseList
        /// </summary>
        /// <param name="asset"></param>
        public void ReleaseAsset(LoadedAsset asset)
        {
            // The asset is taken out of the release list before it is released, so a later
            // ClearReleaseList does not dispose it a second time.
            ExtendReleaseList.removeFromReleaseList(this, asset);
            assets.Remove(asset);
            ExtendRefCounter.Release(asset);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            assets.Clear();
        }
        #endregion public method
    }

}
