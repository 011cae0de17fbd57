/*
 * Bootstraps the game and acts as its central service hub. Start runs StartGame, which waits for
 * Unity's Caching, then adds and initializes the engine services one after another, enters the
 * first stage and calls Lua to show the logo panel. Code on any thread can queue one-shot actions
 * through TaskInMainThread, which Update drains each frame, while a TaskQueue runs posted
 * expensive tasks in LateUpdate. The class also tracks server time, shows stages and dialogs,
 * unloads unused assets in a fixed order and resizes the screen relative to the native resolution
 * it recorded.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using ET;
using FramePlugins;
using UnityEngine;
using ElteZo.Item;
using Object = UnityEngine.Object;

namespace ElteZo
{
    public class SystemManager : QuaveTor
    {
        /// <summary>
        /// Set by the constructor, so GetInstance returns the most recently constructed
        /// SystemManager, or null before any exists.
        /// </summary>
        private static SystemManager instance;
        private readonly TaskQueue _taskQueue = new TaskQueue();
        private static DateTime dateTime1970=new DateTime(1970,1,1,0, 0, 0, DateTimeKind.Utc);
        public PopManager PopManager=new PopManager();
        private Action _TaskInMainThread;
        /// <summary>
        /// A value of -1 means no sync yet, and GetCurrentServerTime returns 0 until SyncServerTime
        /// is called.
        /// </summary>
        private double syncServerSeconds = -1;
        private double syncClientSeconds;

        /// <summary>
        /// Filled in Start from Screen.safeArea.y, the safe area's bottom inset in pixels.
        /// </summary>
        public float SafeOffset;

        /// <summary>
        /// The native resolution is recorded once by InitRawResolution, with the longer side as
        /// width; 0 means it has not been recorded yet.
        /// </summary>
        protected int _raw_width;
        protected int _raw_height;

        public SystemManager()
        {
            instance = this;
        }

        /// <summary>
        /// The managed thread id is captured in Awake; PostExpensiveTask and IsInMainThead compare
        /// against it.
        /// </summary>
        public int ID_MainThread { get; set; }

        public void AddTaskInMainThread(Action task)
        {
            TaskInMainThread += task;
        }

        public void RemoveTaskInMainThread(Action task)
        {
            TaskInMainThread -= task;
        }

        /// <summary>
        /// The custom accessors change the delegate under lock (this), the same lock Update takes
        /// when it removes finished actions.
        /// </summary>
        public event Action TaskInMainThread
        {
            add
            {
                lock (this)
                {
                    if (_TaskInMainThread == null)
                        _TaskInMainThread = value;
                    else
                    {
                        _TaskInMainThread += value;
                    }
                }
            }
            remove
            {
                lock (this)
                {
                    if (_TaskInMainThread != null)
                        _TaskInMainThread -= value;
                }
            }
        }

        /// <summary>
        /// Records a server timestamp in seconds together with the client clock at that moment;
        /// later server times are extrapolated from elapsed client time.
        /// </summary>
        public void SyncServerTime(double serverSeconds)
        {
            syncServerSeconds = serverSeconds;
            syncClientSeconds = GetCurrentClientTime();
        }
        public double GetCurrentClientTime()
        {
            TimeSpan ts = DateTime.Now - dateTime1970;
            ts = new TimeSpan(ts.Ticks);
            return ts.TotalSeconds;
        }

        public double CurrentTimeMillis()
        {
            TimeSpan ts = DateTime.Now - dateTime1970;
            ts = new TimeSpan(ts.Ticks);
            return ts.TotalMilliseconds;
        }
        
        public double GetCurrentServerTime()
        {
            if (syncServerSeconds < 0)
                return 0;
            var deltaClient = GetCurrentClientTime() - syncClientSeconds;
            // For example, a sync to server 1000 at client 500 gives 1030 when the client clock
            // reads 530.
            return syncServerSeconds + deltaClient;
        }

        public static SystemManager GetInstance()
        {
            return instance;
        }

        protected override void Awake()
        {
            base.Awake();
            ID_MainThread = Thread.CurrentThread.ManagedThreadId;
            Diagnostic.Log(" SystemManager Awake ");
        }

        protected override void Start()
        {
            base.Start();
            // The startup sequence runs as a coroutine so that each service can be awaited across
            // frames.
            UnityCoroutine.StartCoroutine(this, StartGame(), null);

            SafeOffset = Screen.safeArea.y;
            Diagnostic.Log("SafeOffset :" + SafeOffset+",witdh:{0}, height:{1}, x:{2}, y:{3}", 
                Screen.safeArea.width,Screen.safeArea.height,
                Screen.safeArea.x,Screen.safeArea.y);
            SafeAreaRootAdapter.InitOffset();
        }

        public virtual void Update()
        {
            if (_TaskInMainThread != null)
            {
                // The delegate is snapshotted, so actions added while these run wait for the next
                // frame; removing the snapshot afterwards leaves those later additions queued.
                var tempIvoke = _TaskInMainThread;
                
                if (tempIvoke != null)
                {
                    foreach (Action task in tempIvoke.GetInvocationList())
                    {
                        // Each action runs in its own try block, so one exception is logged and
                        // the rest still run.
                        try
                        {
                            task();
                        }
                        catch (Exception e)
                        {
                            Diagnostic.Error("TaskInMainThread ERROR:" + e);
                        }
                    }

                    lock (this)
                    {
                        _TaskInMainThread -= tempIvoke;
                    }
                }
            }
        }

        public virtual void LateUpdate() { _taskQueue.LateUpdate(); }

        public static void showStage<T>(string sceneName, bool needLoadScene = true, Action<IStage> addStageCallBack = null)
        {
            Diagnostic.Log("showStage<{0}>({1}, {2})", typeof(T).Name, sceneName, needLoadScene);
            // Outside release builds, also logs stack frames 0 to 3, with frame 0 being this
            // method, to show who requested the stage.
            if (VersionInfo.BuildMode != "release")
            {
                StackFrame[] frameArys = new StackTrace().GetFrames();
                for (int i = 0; i < frameArys.Length; i++)
                {
                    if (i > 3)
                        break;
                    MethodBase method = frameArys[i].GetMethod();
                    Diagnostic.Log("[CALL STACK][{0}]: {1}.{2}", i, method.DeclaringType.FullName, method.Name);
                }
            }
            showStage(typeof(T), sceneName, needLoadScene, addStageCallBack);
        }

        public static void showStage(Type stageType, string sceneName, bool needLoadScene = true, Action<IStage> addStageCallBack = null)
        {
            // Delegates to the registered IStageRunner, then lets the instance, if one exists,
            // react through StageShownNotify.
            Services.GetService<IStageRunner>().ShowStage(stageType, sceneName, needLoadScene, addStageCallBack);
            if (instance != null)
            {
                instance.StageShownNotify(stageType);
            }
        }
        public PopLayout ShowDialog<T>(bool mode = true) where T : UIPanel
		{
			// mode becomes PopLayout's first constructor argument; panel T is set as content and
			// shown through this manager's PopManager.
			var popLayout = new PopLayout(mode,false);
            popLayout.setContent<T>(null, PopManager);
			popLayout.show(PopManager);
			return popLayout;
        }

        public IStage GetStage()
        {
            IStageRunner stageRunner = Services.GetService<IStageRunner>();
            if (stageRunner != null && stageRunner.CurrentStage != null)
            {
                return stageRunner.CurrentStage;
            }
            return null;
        }

        protected virtual IEnumerator StartGame()
        {
            Diagnostic.Warn("[Game Starting] wait for UnityEngine.Caching.ready :{0}", Time.realtimeSinceStartup);
            // Checks Caching.ready once per frame, and no service starts before it is true.
            while (!Caching.ready)
            {
                yield return null;
            }
            Diagnostic.Warn("[Game Starting] UnityEngine.Caching.readyed :{0}", Time.realtimeSinceStartup);
            Diagnostic.LuaLog("System Manager Initialize: " + Time.realtimeSinceStartup);
            yield return Initialize();
            Diagnostic.LuaLog("System Manager Initialize End:" + Time.realtimeSinceStartup);
            yield return EnterFirstStage();
            // Runs only after Initialize and EnterFirstStage have both completed.
            LuaUtil.CallFunc("LuaApplication", "ShowLogoPanel");
        }

        /// <summary>
        /// Each service is added to this GameObject and awaited before the next one starts. The
        /// native resolution is recorded before StageRunner initializes, and AudioManager is added
        /// last with no initialization wait.
        /// </summary>
        protected virtual IEnumerator Initialize()
        {
            // Init ObneBex
            gameObject.AddComponent(typeof(ObneBex.ObneBexBehaviour));
            
            // Init Asset Manager
            AssetService assetService = gameObject.AddComponent(typeof(AssetService)) as AssetService;
            yield return assetService.Initialize();
            Diagnostic.Log("SystemManager :assetService.Initialize");

            // Init Scene Loader
            SceneLoader sceneLoader = gameObject.AddComponent(typeof(SceneLoader)) as SceneLoader;
            yield return sceneLoader.Initialize();
            Diagnostic.Log("SystemManager :sceneLoader.Initialize");

            //Init CameraManager
            ValnoTor valnoTor = gameObject.AddComponent(typeof(ValnoTor)) as ValnoTor;
            yield return valnoTor.Initialize();

            // Init CustomTimeManager
            CustomTimeManager customTimeManager = gameObject.AddComponent(typeof(CustomTimeManager)) as CustomTimeManager;
            yield return customTimeManager.Initialize();

            InitRawResolution();
            
            StageRunner stageRunner = gameObject.AddComponent(typeof(StageRunner)) as StageRunner;
            yield return stageRunner.Initialize();
            Diagnostic.Log("SystemManager :stageRunner.Initialize");

            gameObject.AddComponent(typeof(AudioManager));
        }

        public void PostExpensiveTask(UnityEngine.Object lifecircleObj, string taskName,
            Action taskAction, int priority = 100)
        {
            // Throws when called from any thread other than the one that ran Awake, so only the
            // main thread touches the task queue.
            if (Thread.CurrentThread.ManagedThreadId != ID_MainThread)
                throw new Exception("PostExpensiveTask只能由主线程调用");
            _taskQueue.PostTask(lifecircleObj, taskName, taskAction, priority);
        }

        /// <summary>
        /// The default waits one frame; subclasses override it to enter their first stage.
        /// </summary>
        public virtual IEnumerator EnterFirstStage()
        {
            yield return null;
        }

        protected virtual bool EnableShaderManager() { return true; }

        /// <summary>
        /// An empty hook that showStage calls after each stage is shown.
        /// </summary>
        public virtual void StageShownNotify(Type stageType)
        {
        }

        /// <summary>
        /// Asset loading stays paused for the whole run. Loaded assets are released and garbage is
        /// collected before Unity's unload is requested, and bundles are unloaded only after that
        /// unload has finished and a second collection has run.
        /// </summary>
        public virtual IEnumerator UnloadUnusedAsset(bool ccache)
        {
            IAssetService assetService = Services.GetService<IAssetService>();
            assetService.UnloadUnusedLoadedAsset();
            assetService.PauseAssetLoadUpdate(true);
            GC.Collect();
            yield return null;
            assetService.RequestUnloadUnityUnusedAsset();
            Diagnostic.Log("SystemManager UnloadUnusedAsset begin");
            // Polls every frame until the asset service reports that Unity's unload is over.
            while (assetService.AssetUnloading)
            {
                yield return null;
            }
            yield return null;
            GC.Collect();
            yield return null;
            assetService.UnloadUnusedAssetBundle();
            assetService.PauseAssetLoadUpdate(false);
            Diagnostic.Log("SystemManager UnloadUnusedAsset end");
        }

        public bool IsInMainThead()
        {
            // Compares against the static instance's thread id rather than this object's.
            return Thread.CurrentThread.ManagedThreadId == SystemManager.GetInstance().ID_MainThread;
        }

        public void SetRawResolution()
        {
            SetResolution(_raw_width);
        }

        /// <summary>
        /// Skipped when the current width already matches; otherwise the change is applied in a
        /// coroutine.
        /// </summary>
        public void SetResolution(int width)
        {
            if(Screen.currentResolution.width == width)
                return;

            StartCoroutine(DoSetResolution(width));
        }

        private void InitRawResolution()
        {
            if (_raw_width == 0)
            {
                _raw_width = Screen.currentResolution.width;
                _raw_height = Screen.currentResolution.height;

                // Stores the resolution in landscape form: a 1080x2340 screen is recorded as
                // 2340x1080.
                if (_raw_height > _raw_width)
                {
                    _raw_width = Screen.currentResolution.height;
                    _raw_height = Screen.currentResolution.width;
                }

                Diagnostic.Log(string.Format("Raw Resolution: {0}x{1}", _raw_width, _raw_height));
            }
        }

        private IEnumerator DoSetResolution(int width)
        {
            // The resolution never changes in the editor.
            if (Application.isEditor) yield break;

            InitRawResolution();

            if (_raw_width * _raw_height == 0) yield break;

            int height = 0;
            // Widths within 100 pixels of native, or above it, snap to the native size. Smaller
            // widths keep the native aspect: native 2340x1080 with width 1280 gives a ratio of
            // about 0.4615 and a height of 590.
            if (width + 100 < _raw_width)
            {
                var ratio = (float)_raw_height / _raw_width;
                height = (int)(width * ratio);
            }
            else
            {
                width = _raw_width;
                height = _raw_height;
            }
            
            Diagnostic.Log(string.Format("SetResolution: {0}x{1}", width, height));
            

            // All cameras stay disabled from the end of this frame until the end of the next one,
            // a span that includes the resolution switch.
            yield return new WaitForEndOfFrame();

            Camera[] camlist = Camera.allCameras;
            foreach (var cam in camlist)
            {
                cam.enabled = false;
            }

            // The third argument requests fullscreen mode at the computed size.
            Screen.SetResolution(width, height, true);

            yield return new WaitForEndOfFrame();

            foreach (var cam in camlist)
            {
                cam.enabled = true;
            }
            yield break;
        }
    }
}
