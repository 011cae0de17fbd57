/*
 * Tracks single assets loaded from asset bundles and groups those records per bundle. LoadedAsset
 * holds the asset only through a weak reference, so IsLoaded and GetAsset report nothing once the
 * object has been collected. Setting Asset passes both the previous and the new weak reference to
 * AssetBundleManager.AddRef. A reference count, the attached AssetLoadRequest and an isAlive flag
 * together decide CanDispose. LoadedAssetContainer keeps a list of these records for one bundle
 * path, finds them by name, creates and removes them, and disposes either the disposable ones or
 * all of them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public class LoadedAsset : VelleRex, IRefCounter, IDisposable
    {
        public string AssetName = null;

        public string BundlePath = null;

        private YMAssetDesc _assetDesc = null;

        /// <summary>
        /// Weak, so holding this record does not keep the loaded object alive; it is null until
        /// Asset is first set.
        /// </summary>
        public WeakReference assetWeakRef = null;//UnityEngine.Object

        public int RefCount { get; set; }

        public bool isAlive { get; private set; }

        public bool cacheable { get; set; } = false;

        public float visitTime { get; set; }

        /// <summary>
        /// Write-only: the object can be read back only through GetAsset or GetAssetObject.
        /// </summary>
        public UnityEngine.Object Asset
        {
            set
            {
                WeakReference wr = new WeakReference(value);
                // The old reference, which is null on the first set, is passed together with the
                // new one before the field is overwritten.
                AssetBundleManager.AddRef(BundlePath, this.assetWeakRef, wr);
                this.assetWeakRef = wr;
            }
        }

        public bool IsLoaded
        {
            get
            {
                // False both before the first set and after the garbage collector has reclaimed
                // the object.
                return assetWeakRef != null && assetWeakRef.IsAlive;
            }
        }

        public YMAssetDesc AssetDesc
        {
            get
            {
                // Looked up once and then cached; a null result is not cached, so a missing
                // description is looked up again on every read.
                if (_assetDesc == null)
                {
                    _assetDesc = YMAssetDatabase.Instance.GetAssetDesc(BundlePath, AssetName);
                }
                return _assetDesc;
            }
        }

        public AssetLoadRequest LoadRequest { get; set; }

        public LoadedAsset()
        {
            isAlive = true;
        }

        public LoadedAsset(string bundlePath, string name, bool cache)
        {
            isAlive = true;
            BundlePath = bundlePath;
            AssetName = name;
            cacheable = cache;
        }

        /// <summary>
        /// Marks a disposed record alive again so it can be reused; RefCount and LoadRequest are
        /// left unchanged.
        /// </summary>
        public void Reset()
        {
            if (!isAlive)
            {
                isAlive = true;
            }
        }

        /// <summary>
        /// Removes the callback only when the pending request is a TSAssetLoadRequestTyped of the
        /// same T; for any other request type, or with no request, nothing happens.
        /// </summary>
        public void CancelCallback<T>(AssetLoadCallback<T> CB) where T : UnityEngine.Object
        {
            if (CB == null)
            {
                return;
            }

            if (LoadRequest != null)
            {
                var assetLoadRequest = LoadRequest as TSAssetLoadRequestTyped<T>;
                if (assetLoadRequest != null)
                {
                    assetLoadRequest.CB -= CB;
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is loaded, and also when the live object is not a T, in which
        /// case the names and the actual object are logged.
        /// </summary>
        public T GetAsset<T>() where T : UnityEngine.Object
        {
            if (IsLoaded)
            {
                T target = assetWeakRef.Target as T;
                if (target == null)
                {
                    Diagnostic.Log("GetAsset null " + AssetName + " " + BundlePath + " " + typeof(T).Name);
                    if (assetWeakRef.Target != null)
                    {
                        Diagnostic.Log("GetAsset Target " + assetWeakRef.Target);
                    }
                    
                }
                return target;
            }
            return null;
        }

        /// <summary>
        /// Disposes the load request but keeps the reference to it, so CanDispose returns false
        /// afterwards only because isAlive is now false.
        /// </summary>
        public virtual void Dispose()
        {
            if(LoadRequest != null)
            {
                LoadRequest.Dispose();
            }

            isAlive = false;
        }

        /// <summary>
        /// All four must hold: not yet disposed, no references, and a request that exists and has
        /// finished.
        /// </summary>
        public bool CanDispose()
        {
            return isAlive && 
                RefCount == 0 && 
                LoadRequest != null && 
                LoadRequest.Done;
        }

        public UnityEngine.Object GetAssetObject()
        {
            return GetAsset<UnityEngine.Object>();
        }
    }

    /// <summary>
    /// Keeps the LoadedAsset records belonging to one bundle, identified by their AssetName.
    /// </summary>
    public class LoadedAssetContainer : VelleRex, IDisposable
    {
        public string AssetBundlePath;
        List<LoadedAsset> _loadedAssetList = null;

        public static void ClearAssetCache()
        {
           
        }

        public static void ReduceAssetCache()
        {
            
        }

        public LoadedAssetContainer()
        {
            _loadedAssetList = new List<LoadedAsset>();
        }

        public LoadedAssetContainer(string assetBundle)
        {
            _loadedAssetList = new List<LoadedAsset>();
            AssetBundlePath = assetBundle;
        }

        /// <summary>
        /// Tries an exact name match first; if none is found it falls back to the first
        /// case-insensitive match and logs an error, so "UI/Icon" can still find a record stored as
        /// "ui/icon".
        /// </summary>
        public LoadedAsset GetLoaedAsset(string pathInBundle)
        {
            LoadedAsset loadedAsset = _loadedAssetList.Find((LoadedAsset asset) =>
            {
                return asset.AssetName == pathInBundle;
            });

            if (loadedAsset == null)
            {
                for (int i = 0; i < _loadedAssetList.Count; i++)
                {
                    if (string.Equals(pathInBundle, _loadedAssetList[i].AssetName, StringComparison.OrdinalIgnoreCase))
                    {
                        loadedAsset = _loadedAssetList[i];
                        Debug.LogError("[Not match case at GetLoaedAsset] assetName:" + pathInBundle + " --- " + _loadedAssetList[i].AssetName);
                        break;
                    }
                }
            }
            return loadedAsset;
        }

        /// <summary>
        /// Always appends a new record, even if one with the same name exists; lookups then return
        /// the first match.
        /// </summary>
        public LoadedAsset NewLoaedAsset(string bundlPath, string assetName, bool cacheable)
        {
            var loadedAsset = new LoadedAsset(bundlPath, assetName, cacheable);
            _loadedAssetList.Add(loadedAsset);
            return loadedAsset;
        }

        /// <summary>
        /// Removes only the first record whose name matches exactly; there is no case-insensitive
        /// fallback here, and an unknown name is ignored.
        /// </summary>
        public void RemoveLoadedAsset(string pathInBundle)
        {
            int index = 0;
            for (; index < _loadedAssetList.Count; index++)
            {
                if (_loadedAssetList[index].AssetName == pathInBundle)
                {
                    break;
                }
            }
            if (index < _loadedAssetList.Count)
            {
                _loadedAssetList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Disposes records that pass CanDispose but leaves them in the list, where Reset can
        /// revive them.
        /// </summary>
        public void UnloadUnusedAsset()
        {
            for (int i = 0; i < _loadedAssetList.Count; i++)
            {
                if (_loadedAssetList[i] != null && _loadedAssetList[i].CanDispose())
                {
                    _loadedAssetList[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes every non-null record and then empties the list.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < _loadedAssetList.Count; i++)
            {
                if (_loadedAssetList[i] != null)
                {
                    _loadedAssetList[i].Dispose();
                }
            }
            _loadedAssetList.Clear();
        }
    }
}
