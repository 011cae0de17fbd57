/*
 * Base component for a stage: a UI panel that owns the stage's layer transforms (scene,
 * background, UI, normal, pop, tip, top-most), its panel and dialog managers, a pop-layout queue
 * and a per-stage service registry. Loading runs from OnLoadRes into LoadStage. LoadStage finds or
 * clones the layers in Initialize, points their canvases at the scene camera, then awaits the
 * overridable buildWorld and buildUI steps before marking the stage loaded. After loading, PopMgr
 * gets delegates that hide the stage's UI root and scene by setting a CanvasGroup alpha to zero,
 * and show them again by removing it. Release empties the queue and services and disposes assets
 * on this stage's release list; OnDestroy removes all dialogs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;
using System;
using FramePlugins;
using ElteZo.Item;
using Object = UnityEngine.Object;
#region 注释
/// <summary>
/// BaseStage:场景基类，适用情况：场景不隐藏； 需要 加载镜头、怪物等大部分的 战斗场景 
/// 	对于某些场合是与AssetManager有关，也有一些游戏逻辑和unity3d的依赖。
/// Responsibility:
///		1. Define basic stage behavior in video game, such as loading, StageScene.
///		2. Control UI panels in the stage
///		3. Load stage assets by AssetManager
///		4. Manage world camera in the stage
/// 
///		5. 改名的备注：之前命名Baselevel(因为stage 来源是用于屏幕分块，这里就成为正式的关卡啦)
/// </summary>
#endregion
namespace ElteZo
{
    /// <summary>
    /// IServiceContainer is implemented over _Services, so services added here belong to this stage
    /// instance and are dropped by Release.
    /// </summary>
    public abstract class BaseStage : UIPanel, IStage, IServiceContainer, IServiceProvider
    {
        /// <summary>
        /// Duration of the most recent LoadStage in whole milliseconds. It is static, so it is
        /// shared by all stages and overwritten at the end of each load.
        /// </summary>
        public static int Time_LoadStage;

        /// <summary>
        /// Created in Initialize as a component on this GameObject. Release clears it and sets it
        /// to null, so it is null before Initialize and after Release.
        /// </summary>
        public PopLayoutStackMgr popStackMgr;

        public UnityEngine.Transform StageScene
        {
            get;
            private set;
        }

        public UnityEngine.Transform BackGroundList
        {
            get;
            private set;
        }

        public UnityEngine.Transform UIList
        {
            get;
            private set;
        }

        public UnityEngine.Transform NormalList
        {
            get;
            private set;
        }

        public UnityEngine.Transform PopList
        {
            get;
            private set;
        }

        public UnityEngine.Transform TipList
        {
            get;
            private set;
        }

        public UnityEngine.Transform TopMostList
        {
            get;
            private set;
        }

        /// <summary>
        /// Set to true near the end of LoadStage, after buildUI completes; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool Stage_Loaded
        {
            get;
            protected set;
        }

        public override void Hide()
        {
            base.Hide();
        }

        public override void Show()
        {
            base.Show();
        }

        /// <summary>
        /// Each layer is looked up by child name. If any of UIList, PopList, StageScene, TipList or
        /// NormalList is missing, a fresh stage template is instantiated and only the missing
        /// layers are moved over from it. BackGround and TopMost are not part of that test, so they
        /// are filled in only when one of the five others is also missing.
        /// </summary>
        public virtual void Initialize()
        {
            BackGroundList = transform.Find("BackGround");
            UIList = transform.Find("UIList");
            PopList = transform.Find("PopList");
            StageScene = transform.Find("StageScene");
            TipList = transform.Find("TipList");
            NormalList = transform.Find("NormalList");
            TopMostList = transform.Find("TopMost");
            if (UIList == null || PopList == null || StageScene == null || TipList == null || NormalList == null)
            {
                // The cast requires the registered IStageRunner to be a StageRunner.
                // CreateStageObject instantiates the prefab that StageRunner.BindService loaded.
                var cloneStageObject = (Services.GetService<IStageRunner>() as StageRunner).CreateStageObject();
                var cloneStageScene = cloneStageObject.transform.Find("StageScene");
                var cloneBackGroundList = cloneStageObject.transform.Find("BackGround");
                var cloneUIList = cloneStageObject.transform.Find("UIList");
                var cloneNormalList = cloneStageObject.transform.Find("NormalList");
                var clonePopList = cloneStageObject.transform.Find("PopList");
                var cloneTipList = cloneStageObject.transform.Find("TipList");
                var cloneTopMostList = cloneStageObject.transform.Find("TopMost");
                if (UIList == null)
                {
                    UIList = cloneUIList;
                    // SetParent with no second argument keeps the world position; AnchorToCorners
                    // is then applied to the RectTransform under its new parent.
                    UIList.SetParent(transform);
                    (UIList.transform as RectTransform).AnchorToCorners();
                }
                if (PopList == null)
                {
                    PopList = clonePopList;
                    PopList.SetParent(transform);
                    (PopList.transform as RectTransform).AnchorToCorners();
                }
                if (StageScene == null)
                {
                    StageScene = cloneStageScene;
                    StageScene.SetParent(transform);
                    // StageScene is handled as a plain Transform rather than a canvas layer, so
                    // after reparenting its local position, rotation and scale are reset to
                    // identity instead of being anchored.
                    StageScene.transform.localPosition = Vector3.zero;
                    StageScene.transform.localRotation = Quaternion.identity;
                    StageScene.transform.localScale = Vector3.one;
                }
                if (TipList == null)
                {
                    TipList = cloneTipList;
                    TipList.SetParent(transform);
                    (TipList.transform as RectTransform).AnchorToCorners();
                }
                if (NormalList == null)
                {
                    NormalList = cloneNormalList;
                    NormalList.SetParent(transform);
                    (NormalList.transform as RectTransform).AnchorToCorners();
                }
                if (TopMostList == null)
                {
                    TopMostList = cloneTopMostList;
                    TopMostList.SetParent(transform);
                    (TopMostList.transform as RectTransform).AnchorToCorners();
                }
                if (BackGroundList == null)
                {
                    BackGroundList = cloneBackGroundList;
                    BackGroundList.SetParent(transform);
                    (BackGroundList.transform as RectTransform).AnchorToCorners();
                }
                // Only the layers moved out of the clone survive. The rest of it, including copies
                // of layers this stage already had, goes with the clone. Object.Destroy takes
                // effect at the end of the frame.
                Object.Destroy(cloneStageObject);
            }

            // The managers are bound to the layers only here, so AddPanel and ShowDialog need
            // Initialize (run from LoadStage) to have completed first.
            this.PanelMgr.Initialize(UIList.transform);
            this.PopMgr.Initialize(PopList.transform);
            // Each call adds another PopLayoutStackMgr component, and popStackMgr refers only to
            // the latest one.
            popStackMgr = gameObject.AddComponent<PopLayoutStackMgr>();
        }
        
        /// <summary>
        /// Called by StageRunner.NotifyEnterStage after the stage has loaded and its input is
        /// enabled; the base version does nothing.
        /// </summary>
        public virtual void Enter()
        {

        }

        /// <summary>
        /// Called by StageRunner.NotifyLeaveStage after StageLeaveCallBack and before input is
        /// disabled and the next stage starts loading.
        /// </summary>
        public virtual void Leave()
        {

        }

        /// <summary>
        /// StageRunner passes the scene name here right after adding the component and before
        /// LoadStage; the base version does nothing.
        /// </summary>
        public virtual void BindLuaType(string luaType)
        {

        }

        /// <summary>
        /// 释入物体延迟
        /// </summary>
        public virtual float UnloadDelay
        {
            // Seconds StageRunner waits after a load before requesting a GC and an unused-asset
            // unload. A negative value skips that request.
            get
            {
                return 2f;
            }
        }

        /// <summary>
        /// Hides UIPanel.AddPanel with new, so the panel goes through PanelMgr under UIList only
        /// when the call is made through a BaseStage-typed reference.
        /// </summary>
        public new UIPanel AddPanel<T>(PanelDescriptor panelDesc = null) where T : UIPanel
        {
            return PanelMgr.AddPanel<T>(panelDesc);
        }

        /// <summary>
        /// Builds a PopLayout around a panel of type T created through PopMgr, copies the blur,
        /// alpha-mask and hide-on-new-dialog flags, then shows it. The content's DisposeNotify is
        /// set to layout.dispose, so disposing the content also disposes the layout.
        /// </summary>
        public PopLayout ShowDialog<T>(PanelDescriptor panelDesc = null, bool mode = true, bool isNeedBlur = false, bool isNeedAlpha = true, bool hideWhenNewDialog = true) where T : UIPanel
        {
            PopLayout layout = new PopLayout(mode);
            layout.setContent<T>(panelDesc, this.PopMgr).DisposeNotify = layout.dispose;
            layout.isBlurBackGround = isNeedBlur;
            layout.isAlphaMask = isNeedAlpha;
            layout.HideWhenNewDialog = hideWhenNewDialog;
            // All flags are set before show, so they are already in place when the layout is
            // displayed.
            layout.show(this.PopMgr);
            return layout;
        }

        /// <summary>
        /// The stage build starts only after the base panel resources have finished loading.
        /// </summary>
        protected override IEnumerator OnLoadRes()
        {
            yield return base.OnLoadRes();
            yield return LoadStage();
        }

        /// <summary>
        /// The order matters. Initialize must create the layers before InitCameraCanvas assigns
        /// their cameras, and buildWorld completes before buildUI starts. The PopMgr hide and show
        /// delegates are installed only after both builds finish.
        /// </summary>
        public virtual IEnumerator LoadStage()
        {
            float time_stage_begin = Time.realtimeSinceStartup;
            // Sets the asset service to load concurrently for the builds that follow.
            Services.GetService<IAssetService>().LoadConcurrency = true;
            Initialize();
            InitCameraCanvas();
            yield return buildWorld();
            float time_build_world = Time.realtimeSinceStartup;
            yield return new WaitForEndOfFrame(); // Wait for layout update, because world may change local position
            yield return buildUI();
            float time_build_ui = Time.realtimeSinceStartup;
            Stage_Loaded = true;
            PopMgr.HideCurStageDelegate = HideStageUIListAndScene;
            PopMgr.ShowCurStageDelegate = ShowStageUIListAndScene;
            float time_stage_end = Time.realtimeSinceStartup;
            // Example: a begin time of 10.0 s and an end time of 10.75 s give 0.75 × 1000 = 750
            // ms. The int cast drops any fraction.
            Time_LoadStage = (int)((time_stage_end - time_stage_begin) * 1000f);
            Diagnostic.Warn("Stage load cost:" + (int)((time_stage_end - time_stage_begin) * 1000) + "ms" +
                            "[buildWorld:" + (int)((time_build_world - time_stage_begin) * 1000) + "ms" + " buildUI:" + (int)((time_build_ui - time_build_world) * 1000) + "ms]");
        }
        /// <summary>
        /// Override points for subclasses. The base versions end immediately, so LoadStage passes
        /// straight through them.
        /// </summary>
        public virtual IEnumerator buildWorld()
        {
            yield break;
        }
        public virtual IEnumerator buildUI()
        {
            yield break;
        }
        
        /// <summary>
        /// Delegates to ResourceUtil with this stage as owner, so the loaded asset is added to this
        /// stage's release list and disposed by Release.
        /// </summary>
        public LoadedAsset LoadAssetToStage<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb, bool isCacheAsset = false) where T : UnityEngine.Object
        {
            return ResourceUtil.LoadAssetToReleaseList<T>(bundlePath, assetName, cb, this);
        }

        /// <summary>
        /// Null is ignored. The asset is taken off the release list before it is released, so
        /// DisposeReleaseList in Release does not release it a second time.
        /// </summary>
        public void releaseAssetFromStage(LoadedAsset loadAsset)
        {
            if (loadAsset != null)
            {
                this.removeFromReleaseList(loadAsset);
                loadAsset.Release();
            }
        }

        /// <summary>
        /// Unloads the bundle directly through the asset service without touching this stage's
        /// release list.
        /// </summary>
        public void ReleaseBundleFromStage(string bundlePath)
        {
            IAssetService assetmanager = Services.GetService<IAssetService>();
            assetmanager.UnloadAssetBundle(bundlePath);
        }

        /// <summary>
        /// When a BattleWorldObject instance exists, the ValnoTor scene camera is initialized on
        /// its WorldRoot before CameraController is read. Without a CameraController no canvas is
        /// changed. The UIList, PopList and NormalList canvases use that camera. TipList uses the
        /// camera of a scene object named GuideCamera if one is found, and is left unchanged
        /// otherwise.
        /// </summary>
        protected virtual void InitCameraCanvas()
        {
            ValnoTor camMgr = Services.GetService<ValnoTor>() as ValnoTor;
            if (FennoDor.Level.BattleWorldObject.Instance != null)
            {
                camMgr.InitSceneCamera(FennoDor.Level.BattleWorldObject.Instance.WorldRoot);
            }

            if (camMgr.CameraController == null)
                return;

            Camera cam = camMgr.CameraController.Cam;
            if (UIList != null)
            {
                // Each layer must carry a Canvas, because the GetComponent result is used without
                // a null check.
                UIList.gameObject.GetComponent<Canvas>().worldCamera = cam;
            }
            else
            {
                Debug.LogError("UIList is null, Maybe BaseStage.Initialize is not run");
            }

            if (PopList != null)
            {
                PopList.gameObject.GetComponent<Canvas>().worldCamera = cam;
            }
            else
            {
                Debug.LogError("PopList is null, Maybe BaseStage.Initialize is not run");
            }

            if (TipList != null)
            {
                var canvas = TipList.gameObject.GetComponent<Canvas>();
                // GameObject.Find only returns active objects, so an inactive GuideCamera leaves
                // the tip canvas camera unchanged.
                var guideCam = GameObject.Find("GuideCamera");
                if (guideCam != null)
                {
                    canvas.worldCamera = guideCam.GetComponent<Camera>();
                }
            }
            else
            {
                Debug.LogError("GuideList is null, Maybe BaseStage.Initialize is not run");
            }

            if (NormalList != null)
            {
                NormalList.gameObject.GetComponent<Canvas>().worldCamera = cam;
            }
            else
            {
                Debug.LogError("PopList is null, Maybe BaseStage.Initialize is not run");
            }

        }

        
        /// <summary>
        /// Keys are the exact Type used when adding. A service added under its concrete type is not
        /// found when looked up by its interface type.
        /// </summary>
        protected Dictionary<Type, IService> _Services = new Dictionary<Type, IService>();
        /// <summary>
        /// 本游戏中，薄薄一层便可
        /// </summary>
        public PanelManager PanelMgr = new PanelManager();
        
        /// <summary>
        /// Set to null in OnDestroy once all dialogs are removed.
        /// </summary>
        public PopManager PopMgr = new PopManager();

        /// <summary>
        /// The pop queue first stops its coroutines and empties, then services are dropped. Every
        /// asset on this stage's release list is disposed before the asset service unloads unused
        /// assets, so those assets already count as unused. This needs popStackMgr from Initialize;
        /// a second call finds it null.
        /// </summary>
        public virtual void Release()
        {
            popStackMgr.Clear();
            popStackMgr = null;
            _Services.Clear();
            IAssetService assetmanager = Services.GetService<IAssetService>();

            ExtendReleaseList.DisposeReleaseList(this);
            assetmanager.UnloadUnusedLoadedAsset();
        }

        /// <summary>
        /// Toggles input for the whole stage. It switches the PhysicsRaycaster on the scene camera
        /// and every YMGraphicRaycaster on this object's canvases, including inactive children
        /// because of the true argument. StageRunner calls it with false while a stage loads or
        /// leaves, and with true after the load.
        /// </summary>
        public virtual void setEventEnable(bool enable)
        {
            Canvas[] list = this.GetComponentsInChildren<Canvas>(true);
            if (list != null)
            {
                // main camera
                ValnoTor camMgr = Services.GetService<ValnoTor>();
                if (camMgr.CameraController != null)
                {
                    Camera cam = camMgr.CameraController.Cam;
                    // The bool conversion is Unity's object test, which is false for a destroyed
                    // camera as well as for null.
                    if ((bool)cam)
                    {
                        PhysicsRaycaster phRaycaster = cam.GetComponent<PhysicsRaycaster>();
                        if (phRaycaster != null)
                        {
                            phRaycaster.enabled = enable;
                        }
                    }
                }

                // UI element
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null)
                    {
                        YMGraphicRaycaster graRaycaster = list[i].GetComponent<YMGraphicRaycaster>();
                        if (graRaycaster != null)
                        {
                            graRaycaster.enabled = enable;
                        }
                    }
                }
            }
        }

        // 拍平界面专用
        private void HideStageUIListAndScene()
        {
            // Installed as PopMgr.HideCurStageDelegate in LoadStage. It hides UIRoot (the UIList
            // given to PanelMgr) and StageScene through a zero-alpha CanvasGroup, so both stay
            // active in the hierarchy.
            if (PanelMgr != null)
            {
                if (PanelMgr.UIRoot != null)
                {
                    GameObject uiRootGo = PanelMgr.UIRoot.gameObject;
                    if (uiRootGo != null)
                    {
                        HideByCanvasGroup(uiRootGo);
                    }
                }
 
                if (StageScene != null)
                {
                    GameObject go = StageScene.gameObject;
                    if (go != null)
                    {
                        HideByCanvasGroup(go);
                    }
                }
            }
        }

        private void ShowStageUIListAndScene()
        {
            // Installed as PopMgr.ShowCurStageDelegate. Removing the CanvasGroup brings back the
            // children's own alpha.
            if (PanelMgr != null)
            {
                if(PanelMgr.UIRoot != null)
                {
                    GameObject uiRootGo = PanelMgr.UIRoot.gameObject;
                    if (uiRootGo != null)
                    {
                        ShowByCanvasGroup(uiRootGo);
                    }
                }
                
                if (StageScene != null)
                {
                    GameObject go = StageScene.gameObject;
                    if (go != null)
                    {
                        ShowByCanvasGroup(go);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a CanvasGroup when one is missing and sets its alpha to 0. It does not change
        /// interactable or blocksRaycasts; input is handled separately by setEventEnable.
        /// </summary>
        public static void HideByCanvasGroup(GameObject go)
        {
            var canvasGroup = go.GetComponent<CanvasGroup>();
            if (canvasGroup == null)
            {
                canvasGroup = go.AddComponent<CanvasGroup>();
            }

            canvasGroup.alpha = 0;
        }

        /// <summary>
        /// Removes the CanvasGroup entirely instead of setting alpha back to 1, so a CanvasGroup
        /// the object had before hiding is removed as well. DestroyImmediate makes the removal take
        /// effect within the same frame.
        /// </summary>
        public static void ShowByCanvasGroup(GameObject go)
        {
            var canvasGroup = go.GetComponent<CanvasGroup>();
            if (canvasGroup != null)
            {
                Object.DestroyImmediate(canvasGroup);
            }
        }

        protected override void OnDestroy()
        {
            // PopMgr is null after this, so later calls that use it must check for null.
            base.OnDestroy();
            if (PopMgr != null)
            {
                PopMgr.RemoveAllDialog();
                PopMgr = null;
            }
        }

        #region IServiceContainer
        [NoToLua]
        public void AddService(Type type, IService service)
        {
            // Dictionary.Add throws ArgumentException if the type is already registered, so each
            // type can be added only once.
            _Services.Add(type, service);
        }

        [NoToLua]
        public void AddService<T>(T service) where T : IService
        {
            // The key is the static type argument T, not the runtime type of the service.
            _Services.Add(typeof(T), service);
        }

        public IService GetService(Type type)
        {
            IService service = null;
            if (_Services.TryGetValue(type, out service))
            {
                return service;
            }
            // Returns null when the type was never added.
            return null;
        }

        public T GetService<T>() where T : class, IService
        {
            IService service = null;           
            if (_Services.TryGetValue(typeof(T), out service))
            {
                // The as cast yields null when the stored service is not a T; default(T) is also
                // null because T is a class.
                return service as T;
            }
            return default(T);
        }
        #endregion

    }
}
