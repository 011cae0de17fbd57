/*
 * Queues and runs asset-bundle and asset loads, drives scene loads and Unity's unused-asset
 * unload, and exposes typed wrappers for C# and Lua callers. LoadAsset and LoadAssetBundle keep a
 * record for each asset in a per-bundle LoadedAssetContainer, held in a static dictionary. A load
 * is then answered at once from a loaded record, attached to a request that is already queued or
 * running, or put on the queue. Each frame, Update runs the current load pump, which moves queued
 * requests into four concurrent channels, starts their operations and completes them when they are
 * done. A level load swaps that pump out until the scene coroutine finishes. An unused-asset
 * unload runs beside it through a second per-frame delegate.
 */
#define DEBUG_LEVEL_LOG
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using System;
using System.Linq;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace ElteZo
{
    /// <summary>
    /// The public entry points that key the container dictionary or the queue first convert the
    /// bundle path with ConvertBundlePath. CheckLoadedAsset is the exception: it expects a path
    /// that is already converted.
    /// </summary>
    public class AssetService : BaseLoader, IAssetService
    {
        /// <summary>
        /// bundle 名字和释放状态 有的岁释放 有的还在缓存 所以理论上存储的全部ab的数量
        /// </summary>
        static Dictionary<string, LoadedAssetContainer> _BundleAssetContainerDict = new Dictionary<string, LoadedAssetContainer>();
        /// <summary>
        /// 加载请求队列
        /// </summary>
        Queue<AssetLoadRequest> _LoadingQueue = new Queue<AssetLoadRequest>();  //加载队列
        /// <summary>
        /// There are four load slots, and the array length is the number of loads that can run at
        /// once. A non-null entry is a dequeued request that is either about to start or waiting on
        /// its load operation.
        /// </summary>
        private AssetLoadRequest[] _channelConcurrency = new AssetLoadRequest[4]; //实际并发通道

        /// <summary>
        /// 加载场景使用的Coroutine
        /// </summary>
        UnityCoroutine _UnityCoro;
        /// <summary>
        /// UnloadUnusedAssetUpdate sets this from Resources.UnloadUnusedAssets. PrapareLevelload
        /// waits on it before a scene load.
        /// </summary>
        private UnityEngine.AsyncOperation _unloadAssetOperation; //unity的卸载的异步操作，执行一次后，该值为null
        delegate void UpdateFunctor();
        /// <summary>
        /// _CurentUpdate is the per-frame load pump, either AssetLoadingUpdate or
        /// levelLoadingUpdate. _CurentUnLoadUpdate is non-null only while an unused-asset unload is
        /// in progress. Update calls both.
        /// </summary>
        private UpdateFunctor _CurentUpdate { get; set; }
        private UpdateFunctor _CurentUnLoadUpdate { get; set; }
        /// <summary>
        /// This is advanced by hand through Run() in UnloadUnusedAssetUpdate, so it only moves
        /// forward while that delegate is installed.
        /// </summary>
        private Coroutine _unloadPrepareCoro;
        /// <summary>
        /// When true, AssetLoadingUpdate does nothing: queued requests stay queued and channel
        /// operations are not polled. CheckLoadedAsset also never reports an asset as already
        /// loaded while this is true.
        /// </summary>
        private bool pauseAssetLoadingUpdate;



        /// <summary>
        /// When false, GetNextAssetLoadRequest hands out nothing, so no new request leaves the
        /// queue. Requests already in a channel still finish.
        /// </summary>
        private bool _loadConcurrency = true;
        public bool LoadConcurrency
        {
            set { _loadConcurrency = value; }
        }

        /// <summary>
        /// True while any request is queued, a level coroutine is running, or any channel is
        /// occupied. For example, one request still sitting in a channel keeps this true even with
        /// an empty queue.
        /// </summary>
        public bool Loading
        {
            get
            {
                if (_LoadingQueue.Count > 0 ||
                      (_UnityCoro != null)
                     )
                {
                    return true;
                }

                for (int i = 0; i < _channelConcurrency.Length; i++)
                {
                    if (_channelConcurrency[i] != null)
                        return true;
                }

                return false;
            }

        }


        /// <summary>
        /// 是否正在卸载资源
        /// </summary>
        /// <returns></returns>
        private bool _assetUnloading = false;
        /// <summary>
        /// True from RequestUnloadUnityUnusedAsset until UnloadUnusedAssetUpdate sees
        /// Resources.UnloadUnusedAssets finish.
        /// </summary>
        public bool AssetUnloading
        {
            get { return _assetUnloading; }
        }

        public void PauseAssetLoadUpdate(bool isPause)
        {
            pauseAssetLoadingUpdate = isPause;
        }

        /// <summary>
        /// 重写基类方法
        /// </summary>
        /// <returns></returns>
        protected override IEnumerator BindService()
        {
            // Registration waits for Initialize to run to completion, so a caller that gets
            // IAssetService from Services finds the manifests already initialized.
            yield return this.Initialize();
            Services.AddService<IAssetService>(this);
        }

        //________________________________________________________bundle_______________________

        public AssetBundleLoadRequest LoadAssetBundle(string bundlePath, AssetBundleLoadCallback cb)
        {
            bundlePath = ConvertBundlePath(bundlePath);
            LoadedAssetContainer con = null;
            // This get-or-create step also appears in CheckLoadedAsset and LoadAssetSync, so each
            // converted path maps to exactly one container.
            if (_BundleAssetContainerDict.ContainsKey(bundlePath))
            {
                con = _BundleAssetContainerDict[bundlePath];
            }
            else
            {
                con = new LoadedAssetContainer();
                con.AssetBundlePath = bundlePath;
                _BundleAssetContainerDict.Add(bundlePath, con);
            }

            // A pooled request is set up with an empty asset name and goes to the back of the same
            // queue as asset requests. No lookup is made for a duplicate request.
            AssetBundleLoadRequest request = AssetBundleLoadRequest._AssetBundleLoadRequestPool.Get();
            request.SetUp(bundlePath, string.Empty, con);
            request.CB += cb;
            _LoadingQueue.Enqueue(request); //插入到优先队列
            return request;
        }

        public void UnloadAssetBundle(string bundlePath)
        {
            bundlePath = ConvertBundlePath(bundlePath);
            AssetLoadRequest req;
            // Only the queue and the channels are searched. A match is logged as an error, but the
            // manager unload below still runs.
            this.FindInLoadingQueue(bundlePath, null, out req);
            if (req != null)
            {
                Diagnostic.Error(" assetbundle{0} in loading can not unload ", bundlePath);
            }

            AssetBundleManager.UnloadAssetBundle(bundlePath);
        }

        //_______________________________________________________asset_____________________________
        /// <summary>
        /// 检查是否加载过了
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bundlePath"></param>
        /// <param name="assetName"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public bool CheckLoadedAsset<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb, bool cacheable, out LoadedAsset loadedAsset) where T : UnityEngine.Object
        {


            // Returns true only when the record exists, loading is not paused and the record
            // already holds an asset of type T; in that case cb is attached to the record's
            // existing request. On false, loadedAsset is either the existing record or a newly
            // created one, which LoadAsset then queues.
            loadedAsset = null;
            LoadedAsset asset = null;
            LoadedAssetContainer con = null;
            if (_BundleAssetContainerDict.ContainsKey(bundlePath))
            {
                con = _BundleAssetContainerDict[bundlePath];
            }
            else
            {
                con = new LoadedAssetContainer();
                con.AssetBundlePath = bundlePath;
                _BundleAssetContainerDict.Add(bundlePath, con);
            }
            loadedAsset = con.GetLoaedAsset(assetName); //从最后一次加载记录中取出这一次的加载结果
            if (loadedAsset == null)
            {
                asset = con.NewLoaedAsset(bundlePath, assetName, cacheable); //新建一个资源记录
            }
            else
            {
                loadedAsset.Reset();
            }

            if (loadedAsset != null)
            {
                if (!(pauseAssetLoadingUpdate) &&
                    loadedAsset.IsLoaded && loadedAsset.GetAsset<T>() != null)
                {
                    if (cb != null)
                    {
                        // The typed CB event is used when the existing request was built for T.
                        // Otherwise the callback goes through the untyped AddCallback.
                        TSAssetLoadRequestTyped<T> asl = loadedAsset.LoadRequest as TSAssetLoadRequestTyped<T>;
                        if (asl != null)
                        {
                            asl.CB += cb;
                        }
                        else
                        {
                            loadedAsset.LoadRequest.AddCallback(cb);
                        }

                    }

                    return true;
                }
            }
            else
            {
                loadedAsset = asset;
            }
            return false;
        }
        /// <summary>
        /// 加载资源
        /// </summary>
        /// <typeparam name="T">asset 的类型</typeparam>
        /// <param name="bundlePath">bundle的相对路径</param>
        /// <param name="assetName">assset名字</param>
        /// <param name="cb">加载回调</param>
        /// <param name="cacheable">是否常驻内存</param>
        /// <returns></returns>
        public LoadedAsset LoadAsset<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb, bool cacheable = false) where T : UnityEngine.Object
        {
            // When the bundle path or asset name is empty, this logs, calls cb synchronously with
            // a null asset and the text "path empty", and returns null without creating a record.
            if (string.IsNullOrEmpty(bundlePath) || string.IsNullOrEmpty(assetName))
            {
                Diagnostic.Error(" load asset bundle path {0} error {1}", bundlePath, assetName);
                if (cb != null)
                    cb(null, "path empty");
                return null;
            }

            bundlePath = ConvertBundlePath(bundlePath);

            LoadedAsset loadedAsset = null;

            // If the asset is already loaded as T, the callback was attached inside
            // CheckLoadedAsset. The request's done action then runs now, within this call, instead
            // of the request being queued.
            if (this.CheckLoadedAsset(bundlePath, assetName, cb, cacheable, out loadedAsset))
            {
                if (loadedAsset.LoadRequest != null)
                {
                    loadedAsset.LoadRequest.DoDoneAction();
                }
                return loadedAsset;
            }
            AssetLoadRequest request = null;
            // A queued or running request for the same bundle and asset takes the callback. Two
            // calls for one asset while it loads therefore share a single load.
            FindInLoadingQueue(bundlePath, assetName, out request); //优先运行队列
            if (request != null)
            {
                TSAssetLoadRequestTyped<T> asLoad = request as TSAssetLoadRequestTyped<T>;
                // A matching request built for a different T is logged, and the callback is added
                // through AddCallback instead.
                if (asLoad == null)
                {
                    Diagnostic.Error(" load asset type error...." + " path:" + bundlePath + " name:" + assetName);
                }
                if (cb != null)
                {
                    if (asLoad != null)
                    {
                        asLoad.CB += cb;
                    }
                    else
                        request.AddCallback(cb);
                }
            }
            else
            {
                TSAssetLoadRequestTyped<T> asl = null;
                // With no pending request, a record that still holds a request re-queues that same
                // request object with the new callback. Otherwise a new typed request is built for
                // the record.
                if (loadedAsset.LoadRequest != null)
                {
                    asl = loadedAsset.LoadRequest as TSAssetLoadRequestTyped<T>;
                    if (cb != null)
                    {
                        if (asl != null)
                        {
                            asl.CB += cb;
                        }
                        else
                        {
                            loadedAsset.LoadRequest.AddCallback(cb);
                        }
                    }
                    if (asl == null)
                    {
                        Diagnostic.Error(" load asset type error...." + "  path:" + bundlePath + " name:" + assetName);
                    }
                    _LoadingQueue.Enqueue(loadedAsset.LoadRequest);//插入到优先队列
                }
                else
                {
                    asl = new TSAssetLoadRequestTyped<T>();
                    asl.SetUp(bundlePath, assetName, cb, loadedAsset);

                    // The request keeps a reference to the record it fills. That record is what
                    // this method returns, so the caller can poll IsLoaded on it.
                    asl.Asset = loadedAsset;

                    _LoadingQueue.Enqueue(asl);//插入到优先队列
                }

            }

            // Every non-error branch returns the record, whether or not it is loaded.
            // LoadAssetObjectsImpl polls its IsLoaded.
            return loadedAsset;
        }

        //asset 的类型非第一次
        public LoadedAsset LoadAssetSync<T>(string bundlePath, string assetName, bool cacheable = false) where T : UnityEngine.Object
        {
            // This synchronous variant has the same path check and get-or-create of the record,
            // but it neither searches the queue or channels nor uses the pump. If the record does
            // not already hold a T, a new typed request with no callback loads it in place through
            // LoadSync before returning.
            if (string.IsNullOrEmpty(bundlePath) || string.IsNullOrEmpty(assetName))
            {
                Diagnostic.Error(" load asset bundle path {0} error {1}", bundlePath, assetName);
                return null;
            }

            bundlePath = ConvertBundlePath(bundlePath);

            LoadedAsset loadedAsset = null;

            LoadedAssetContainer con = null;
            if (_BundleAssetContainerDict.ContainsKey(bundlePath))
            {
                con = _BundleAssetContainerDict[bundlePath];
            }
            else
            {
                con = new LoadedAssetContainer();
                con.AssetBundlePath = bundlePath;
                _BundleAssetContainerDict.Add(bundlePath, con);
            }

            loadedAsset = con.GetLoaedAsset(assetName);
            if (loadedAsset == null)
            {
                loadedAsset = con.NewLoaedAsset(bundlePath, assetName, cacheable);
            }

            if (loadedAsset != null && loadedAsset.IsLoaded && loadedAsset.GetAsset<T>() != null)
            {
                return loadedAsset;
            }

            TSAssetLoadRequestTyped<T> asl = new TSAssetLoadRequestTyped<T>();
            asl.SetUp(bundlePath, assetName, null, loadedAsset);
            asl.LoadSync();

            return loadedAsset;
        }


        /// <summary>
        /// Disposes the whole container for the bundle. The container stays in the dictionary, so
        /// later loads for that bundle get the same container back.
        /// </summary>
        public void UnLoadBundleAllAsset(string bundlePath)
        {
            bundlePath = ConvertBundlePath(bundlePath);

            if (_BundleAssetContainerDict.ContainsKey(bundlePath))
            {
                _BundleAssetContainerDict[bundlePath].Dispose();
            }
        }


        /// <summary>
        /// Searches the queue first, then the channels, for a request with this bundle path and
        /// asset name. When there are several matches the last one wins, so a channel match
        /// overrides a queued one. request is null when nothing matches.
        /// </summary>
        void FindInLoadingQueue(string bundlePath, string assetName, out AssetLoadRequest request)
        {
            request = null;
            if (_LoadingQueue.Count > 0)
            {
                for (int i = 0; i < _LoadingQueue.Count; i++)
                {
                    if (_LoadingQueue.ElementAt(i).AssetBundlePath == bundlePath && _LoadingQueue.ElementAt(i).AssetName == assetName)
                    {
                        request = _LoadingQueue.ElementAt(i);
                    }
                }
            }


            for (int i = 0; i < _channelConcurrency.Length; i++)
            {
                if (_channelConcurrency[i] != null && _channelConcurrency[i].AssetBundlePath == bundlePath && _channelConcurrency[i].AssetName == assetName)
                {
                    request = _channelConcurrency[i];
                }
            }
        }

        /// <summary>
        /// Only one scene load runs at a time; a second call while _UnityCoro is set is logged and
        /// dropped. The scene loads through LoadLevel with isAdditive and isAsync both false. The
        /// pump switches to levelLoadingUpdate, so the asset queue is not serviced until the scene
        /// coroutine finishes.
        /// </summary>
        public void loadLevel(string bundlePath, string levelName)
        {
            if (_UnityCoro != null)
            {
                Diagnostic.Error(" current in level loading... " + bundlePath + ", levelname:" + levelName);
                return;
            }

            bundlePath = ConvertBundlePath(bundlePath);
            _UnityCoro = UnityCoroutine.StartCoroutine(this, LoadLevel(bundlePath, levelName, false, false));
            _CurentUpdate = this.levelLoadingUpdate;
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <returns></returns>
        protected override IEnumerator PrapareLevelload()
        {
            // This runs before each scene load from LoadLevel. An unload prepare that is still
            // running only logs a warning, and a pending UnloadUnusedAssets is awaited. Both
            // unload fields are then cleared, and PrapareUnload waits until no channel has an
            // operation in progress.
            if (_unloadPrepareCoro != null && _unloadPrepareCoro.IsFinished == false)
            {
                Diagnostic.Warn(" current in Unload Unity UnusedAsset... ");
            }

            if (_unloadAssetOperation != null && _unloadAssetOperation.isDone == false)
            {
                //等待卸载unusedasset操作完成
                yield return _unloadAssetOperation;
            }
            _unloadPrepareCoro = null;
            _unloadAssetOperation = null;
            yield return this.PrapareUnload();
        }
        //------------------------------------------------------------------------------------------
        protected override void Start()
        {
            // Starts in asset-loading mode with no unload in progress.
            _CurentUpdate = this.AssetLoadingUpdate;
            _CurentUnLoadUpdate = null;
        }

        // Update is called once per frame
        void Update()
        {
            // The base Update is empty. Both delegates run every frame, so loading and an
            // unused-asset unload can advance in the same frame.
            base.Update();
            if (_CurentUpdate != null)
                _CurentUpdate();

            if (_CurentUnLoadUpdate != null)
            {
                _CurentUnLoadUpdate();
            }
        }


        private void AssetLoadingUpdate()
        {
            if (pauseAssetLoadingUpdate)
            {
                return;
            }
            this.ConcurrencyLoadAsset();
        }
        //-------------load asset -----
        void ConcurrencyLoadAsset()
        {
            // Each call visits all four channels. An empty channel takes the next queued request.
            // A request without an operation calls RequestLoad: a null result fails it and frees
            // the channel, otherwise the operation starts as a coroutine and is checked for IsDone
            // on later calls. For example, with six requests queued, the first call fills four
            // channels and starts four operations, and two stay queued.
            for (int i = 0; i < _channelConcurrency.Length; i++)
            {
                if (_channelConcurrency[i] == null)
                {
                    _channelConcurrency[i] = this.GetNextAssetLoadRequest();
                }

                AssetLoadRequest request = _channelConcurrency[i];
                if (request != null)
                {
                    if (request.mLoadOperation == null)
                    {
                        AssetBundleLoadAssetOperation opt = request.RequestLoad();
                        if (opt == null)
                        {
                            // The freed channel is not refilled in this call, so the next queued
                            // request waits for the next frame.
                            request.OnLoadFailed();
                            _channelConcurrency[i] = null;

                        }
                        else
                        {
                            request.mLoadOperation = opt;
                            this.StartCoroutine(opt);
                        }
                    }
                    else
                    {
                        // An operation started during this call is only checked on the next call,
                        // so a successful load completes no earlier than the following frame.
                        if (request.mLoadOperation.IsDone())
                        {
                            request.OnLoadSuccessful();
                            _channelConcurrency[i] = null;
                        }
                    }
                }
            }
        }



        /// <summary>
        ///  取出下一个要加载的资源请求
        /// </summary>
        /// <returns></returns>
        AssetLoadRequest GetNextAssetLoadRequest()
        {
            AssetLoadRequest assetLoader = null;
            if (_loadConcurrency == true)
            {
                //如果队列不为空则继续去取
                if (_LoadingQueue.Count > 0)
                {
                    assetLoader = this._LoadingQueue.Dequeue();
                }
            }
            return assetLoader;

        }

        /// <summary>
        ///  关卡加载场景
        /// </summary>
        void levelLoadingUpdate()
        {
            // Polls the scene coroutine each frame. Once it reports finished, this clears it and
            // restores the asset pump so queued requests resume.
            if (_UnityCoro != null && _UnityCoro.IsFinished)
            {
                _UnityCoro = null;
                _CurentUpdate = this.AssetLoadingUpdate;
            }
        }

        /// <summary>
        /// 卸载没有使用到的资源
        /// </summary>
        public void RequestUnloadUnityUnusedAsset()
        {
            // Installs the unload update, starts PrapareUnload and marks unloading. Calling again
            // while an unload is running replaces the prepare coroutine and the delegate.
            _CurentUnLoadUpdate = this.UnloadUnusedAssetUpdate;
            _unloadPrepareCoro = Coroutine.StartCoroutine(this.PrapareUnload());
            _assetUnloading = true;
        }

        private void UnloadUnusedAssetUpdate()
        {
            // Phase one steps PrapareUnload until no channel has a pending operation. Phase two
            // starts Resources.UnloadUnusedAssets once and polls it. When that is done, every
            // unload field is cleared and this delegate removes itself.
            if (_unloadPrepareCoro != null && _unloadPrepareCoro.IsFinished == false)
            {
                _unloadPrepareCoro.Run();
                return;
            }
            if (_unloadAssetOperation == null)
            {
                _unloadAssetOperation = Resources.UnloadUnusedAssets();
            }

            if (_unloadAssetOperation.isDone)
            {
                _unloadAssetOperation = null;
                _unloadPrepareCoro = null;
                _CurentUnLoadUpdate = null;
                _assetUnloading = false;
            }
        }


        /// <summary>
        /// 等待资源请求都执行完毕
        /// </summary>
        /// <returns></returns>
        IEnumerator PrapareUnload()
        {
            // Loops once per frame. Channel operations that have finished are completed and their
            // channels freed, while any operation still running keeps the loop going. A channel
            // holding a request whose operation has not started is not counted, so the loop can
            // end with such a request still in a channel.
            while (true)
            {
                bool hasLoadingAB = false;
                for (int i = 0; i < _channelConcurrency.Length; i++)
                {
                    AssetLoadRequest request = _channelConcurrency[i];
                    if (request != null && request.mLoadOperation != null)
                    {
                        if (request.mLoadOperation.IsDone())
                        {
                            request.OnLoadSuccessful();
                            _channelConcurrency[i] = null;
                        }
                        else
                        {
                            hasLoadingAB = true;
                        }
                    }
                }

                if (hasLoadingAB == false)
                    break;
                yield return null;
            }
        }

        /// <summary>
        /// 卸载没有用的handle
        /// </summary>
        public void UnloadUnusedLoadedAsset()
        {
            // Asks every container to drop its unused records. Bundles are not unloaded here.
            var iter = _BundleAssetContainerDict.GetEnumerator();

            while (iter.MoveNext())
            {
                iter.Current.Value.UnloadUnusedAsset();
            }
        }

        public void UnloadAll()
        {
            // Disposes every container and unloads its bundle through UnloadAssetBundle, then
            // empties the dictionary after the loop, because removing entries during enumeration
            // is not allowed. The keys are already converted, and converting them again changes
            // nothing since they contain no '/'.
            var iter = _BundleAssetContainerDict.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.Dispose();

                this.UnloadAssetBundle(iter.Current.Key);
            }
            _BundleAssetContainerDict.Clear();
        }
        public void UnloadAssetService()
        {
            // Drops queued requests only; requests already in channels keep running.
            _LoadingQueue.Clear();
        }
        public void UnloadAssetBundleManager()
        {
            AssetBundleManager.UnloadAllAssetBundle();
            AssetBundleManager.UnloadAssetBundleMananger();
        }

        public void UnloadUnusedAssetBundle()
        {
            AssetBundleManager.AutoUnloadAssetBundle();
        }

        public void ClearCacheAssets()
        {
            LoadedAssetContainer.ClearAssetCache();
        }

        /// <summary>
        /// Disposes only the record for this one asset; its container and its bundle stay.
        /// </summary>
        public void UnloadAsset(string bundlePath, string assetName)
        {
            bundlePath = ConvertBundlePath(bundlePath);

            if (_BundleAssetContainerDict != null)
            {
                if (_BundleAssetContainerDict.ContainsKey(bundlePath))
                {
                    LoadedAssetContainer con = _BundleAssetContainerDict[bundlePath];
                    if (con != null)
                    {
                        LoadedAsset asset = con.GetLoaedAsset(assetName);
                        if (asset != null)
                        {
                            asset.Dispose();
                        }
                    }

                }
            }
        }

        public void SetResidentAB(string[] bundlePathArray)
        {
            AssetBundleManager.SetResidentAB(bundlePathArray);
        }

        /// <summary>
        /// Replaces every '/' with '_', so "ui/main/panel" becomes "ui_main_panel". Null or empty
        /// input is returned unchanged.
        /// </summary>
        private string ConvertBundlePath(string bundlePath)
        {
            if (string.IsNullOrEmpty(bundlePath))
                return bundlePath;

            return bundlePath.Replace('/', '_');
        }

        #region Load LoadedAsset

        /// <summary>
        /// Synchronous typed wrappers over LoadAssetSync, each with cacheable set to false.
        /// </summary>
        public LoadedAsset LoadObjectAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.Object>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadGameObjectAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.GameObject>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadTexture2DAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.Texture2D>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadTextAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.TextAsset>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadSpriteAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.Sprite>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadMeshAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.Mesh>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadAudioAssetSync(string bundlePath, string assetName)
        {
            return LoadAssetSync<UnityEngine.AudioClip>(bundlePath, assetName, false);
        }

        public LoadedAsset LoadScriptObjectSync(string bundlePath, string assetName)
        {

            return LoadAssetSync<UnityEngine.ScriptableObject>(bundlePath, assetName, false);
        }

        #endregion

        #region Load and Callback with LoadedAsset

        private AssetLoadCallback<T> wrapCallback<T>(AssetLoadCallback<UnityEngine.Object> cb) where T : UnityEngine.Object
        {
            if (null == cb)
                return null;
            return (t, name) =>
            {
                cb(t, name);
            };
        }

        /// <summary>
        /// The load runs as T, and the lambda passes the T result on to the Object callback
        /// unchanged.
        /// </summary>
        private LoadedAsset LoadTypedAssetObjectInternal<T>(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Object> cb) where T : UnityEngine.Object
        {
            if (null == cb)
                return LoadAsset<T>(bundlePath, assetName, null);
            return LoadAsset<T>(bundlePath, assetName, (t, name) =>
            {
                cb(t, name);
            });
        }

        /// <summary>
        /// Dispatches on exact Type equality to one of eight loads. A subclass or any other type,
        /// such as typeof(Material), throws NotSupportedException. UnityEngine.Object goes straight
        /// to LoadAssetObject without wrapping.
        /// </summary>
        public LoadedAsset LoadTypedAssetObject(string bundlePath, string assetName, Type type, AssetLoadCallback<UnityEngine.Object> cb)
        {
            if (type == typeof(UnityEngine.Object))
            {
                return LoadAssetObject(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.GameObject))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.GameObject>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.Texture2D))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.Texture2D>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.TextAsset))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.TextAsset>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.Sprite))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.Sprite>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.Mesh))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.Mesh>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.AudioClip))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.AudioClip>(bundlePath, assetName, cb);
            }

            if (type == typeof(UnityEngine.ScriptableObject))
            {
                return LoadTypedAssetObjectInternal<UnityEngine.ScriptableObject>(bundlePath, assetName, cb);
            }

            throw new System.NotSupportedException();
        }


        /// <summary>
        /// Asynchronous typed wrappers over LoadAsset, each with cacheable set to false.
        /// </summary>
        public LoadedAsset LoadAssetObject(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Object> cb)
        {
            return LoadAsset<UnityEngine.Object>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadAssetGameObject(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.GameObject> cb)
        {
            return LoadAsset<UnityEngine.GameObject>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadTexture2DAsset(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Texture2D> cb)
        {
            return LoadAsset<UnityEngine.Texture2D>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadTextAsset(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.TextAsset> cb)
        {
            return LoadAsset<UnityEngine.TextAsset>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadSpriteAsset(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Sprite> cb)
        {
            return LoadAsset<UnityEngine.Sprite>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadMeshAsset(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Mesh> cb)
        {
            return LoadAsset<UnityEngine.Mesh>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadAudioAsset(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.AudioClip> cb)
        {
            return LoadAsset<UnityEngine.AudioClip>(bundlePath, assetName, cb);
        }

        public LoadedAsset LoadScriptableObject(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.ScriptableObject> cb)
        {
            return LoadAsset<UnityEngine.ScriptableObject>(bundlePath, assetName, cb);
        }

        #endregion

        public IEnumerator LoadAssetObjectsImpl(LuaInterface.LuaTable table, Action<LuaInterface.LuaTable> cb)
        {
            // Expects a Lua table that maps each key to "bundlePath|assetName"; a value without
            // '|' throws when arry[1] is read. The entries are copied into a Dictionary first, so
            // writes to table inside the loop do not touch the collection being iterated.
            LuaInterface.LuaDictTable dictTable = table.ToDictTable();

            Dictionary<string, string> dict = new Dictionary<string, string>();

            foreach (DictionaryEntry kvp in dictTable)
            {
                dict[(string)kvp.Key] = (string)kvp.Value;
            }

            UnityEngine.Debug.Log("AssetService start load objects[" + dict.Count + "] ...");

            try
            {
                foreach (var kvp in dict)
                {
                    string key = kvp.Key;
                    UnityEngine.Debug.Log("start load " + key + "...");
                    string[] arry = kvp.Value.Split('|');
                    
                    // For the value "ui/icons|star", the bundle path is "ui/icons" and the asset
                    // name is "star". Any further '|' parts are ignored.
                    string assetBundlePath = arry[0];
                    string assetName = arry[1];

                    // Loads run one after another. Each one waits, one frame per yield, until its
                    // record reports IsLoaded. The LoadedAsset record, not the Unity object, is
                    // then stored in the table under the same key.
                    var asset = LoadAssetObject(assetBundlePath, assetName, null);
                    while (asset.IsLoaded == false)
                    {
                        yield return null;
                    }
                    table[key] = asset;
                    UnityEngine.Object obj = asset.GetAssetObject();
                    UnityEngine.Debug.Log("load " + key + "：" + obj);
                }

                UnityEngine.Debug.Log("LoadAssetObjectsImpl over!");

                if (null != cb)
                    cb(table);
            }
            finally
            {
                // Both Lua tables are disposed whether the loop completes or throws; when cb is
                // called, table is disposed after it returns.
                dictTable.Dispose();
                table.Dispose();
            }
        }

        public void LoadAssetObjects(LuaInterface.LuaTable table, System.Action<LuaInterface.LuaTable> cb)
        {
            UnityEngine.Debug.Log("AssetService ready load objects ...");
            // Runs on the SystemManager instance rather than on this component.
            UnityCoroutine.StartCoroutine(SystemManager.GetInstance(), LoadAssetObjectsImpl(table, cb));
        }


        /// <summary>
        /// 检查 AssetBundle 是否存在
        /// </summary>
        /// <param name="bundlePath"></param>
        /// <returns></returns>
        public bool CheckAssetBundleExist(string bundlePath)
        {
            return AssetBundleManager.CheckAssetBundleExist(bundlePath);
        }

        /// <summary>
        /// 如果 AssetBundle 不存在, 则直接返回 true; 否则 判断文件是否存在
        /// </summary>
        /// <param name="bundlePath"></param>
        /// <returns></returns>
        public bool CheckFileExist(string bundlePath)
        {
            // 如果 AssetBundle 不存在, 则直接返回 true; 否则 判断文件是否存在
            if (!this.CheckAssetBundleExist(bundlePath))
            {
                return true;
            }

            return AssetBundleManager.CheckFileExist(bundlePath);
        }
    }
}
