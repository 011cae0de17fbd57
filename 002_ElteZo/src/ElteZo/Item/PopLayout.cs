/*
 * Manages popup dialogs. setContent creates a layout object under a PopManager root, hides it
 * through a canvas group and asks PanelManager to show the panel in it. The load callback stores
 * the panel object, adds a PopLayoutHolder, wires command binders, marks the popup inited, runs
 * the loaded callbacks and reveals the layout. show parents the layout under the system PopManager
 * or the current stage's PopMgr and registers it there; the static show<T> runs setContent first.
 * dispose unregisters the popup, and it runs the release list and dispose callback once.
 * AnimatedPopLayout can hold the base dispose back for DisposeDelay seconds through a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ElteZo.Util;
using FramePlugins;

namespace ElteZo.Item
{
    /// <summary>
    /// A PopLayout whose dispose can wait DisposeDelay seconds before PopLayout.dispose runs, and
    /// which sets up its canvas group once loaded.
    /// </summary>
    [ObjectRegist]
    public class AnimatedPopLayout : PopLayout
    {
        /// <summary>
        /// Invoked at the start of the next dispose call and then cleared, so it runs once even
        /// when dispose is called again.
        /// </summary>
        private Action _disposeAnimateDelegate;
        /// <summary>
        /// In seconds. The value is 0 unless set, and 0 or less disposes at once.
        /// </summary>
        public float DisposeDelay
        {
            get;
            set;
        }

        public AnimatedPopLayout(bool mode = true, bool isSystemDialog = false) : base(mode, isSystemDialog)
        {

        }
        public AnimatedPopLayout(string assetBundle, string resName, string id, bool mode, bool isSystemDialog = false) : base(assetBundle, resName, id, mode, isSystemDialog)
        {
            
        }
        public void SetDisposeAnimateDelegate(Action theDelegate)
        {
            _disposeAnimateDelegate = theDelegate;
        }

        private UnityEngine.CanvasGroup canvasGroup;

        private float ms_anim_duration = 0.25f;
        private float ms_anim_min_value = 0.65f;
        private float ms_anim_max_value = 1.0f;
        /// <summary>
        /// Order: run the delegate, then choose between an immediate and a delayed base dispose.
        /// The delayed path also needs a loaded popup, an active prefab and, for a stage dialog, an
        /// enabled and active stage to run the coroutine. During the delay the popup stays
        /// registered and IsDisposed stays false. For example, a DisposeDelay of 0.3 closes the
        /// popup 0.3 s after this call.
        /// </summary>
        public override void dispose()
        {
            if (_disposeAnimateDelegate != null)
            {
                _disposeAnimateDelegate();
                _disposeAnimateDelegate = null;
            }

            if (DisposeDelay <= 0)
            {
                this.DisposeImmediate();
                return;
            }

            // Holder is only assigned in the load callback, so null here means the panel has not
            // loaded yet.
            if (Holder == null)
            {
                this.DisposeImmediate();
                return;
            }

            // While the prefab is inactive, the delayed path below is skipped and the popup closes
            // at once.
            if (prefab_GameObject.activeInHierarchy)
            {
                if (this.isAlphaMask)
                {
                    AlphaBackGroundUtil.AlphaMaskDisposeAct(this);
                }
                if (IsSystemDialog == false)
                {
                    BaseStage motherStage = null;
                    StageRunner sr = Services.GetService<IStageRunner>() as StageRunner;
                    if (sr != null && sr.CurrentStage != null)
                    {
                        motherStage = sr.CurrentStage as BaseStage;
                    }

                    if (motherStage != null && motherStage.enabled && motherStage.gameObject.activeInHierarchy)
                    {
                        motherStage.StartCoroutine(delayDispose());
                    }
                    else
                    {
                        this.DisposeImmediate();
                    }
                }
                else
                {
                    SystemManager.GetInstance().StartCoroutine(delayDispose());
                }
            }
            else
            {
                this.DisposeImmediate();
            }
        }

        /// <summary>
        /// Runs PlayExitAnim, waits DisposeDelay seconds, then disposes; it lives on the
        /// MonoBehaviour that started it.
        /// </summary>
        IEnumerator delayDispose()
        {
            this.PlayExitAnim();
            yield return new WaitForSeconds(DisposeDelay);
            this.DisposeImmediate();
        }

        /// <summary>
        /// Calls PopLayout.dispose directly, so neither the delay nor the dispose delegate runs.
        /// </summary>
        public void DisposeImmediate()
        {
            base.dispose();
        }

        /// <summary>
        /// The base runs the queued loaded callbacks first; the enter step follows only while the
        /// layout object exists.
        /// </summary>
        public override void NotifyLoaded()
        {
            base.NotifyLoaded();
            if (layout_GameObject != null)
            {
                PlayEnterAnim();
            }
        }

        /// <summary>
        /// Adds a CanvasGroup to the panel object when it has none.
        /// </summary>
        private CanvasGroup GetCanvasGroup()
        {
            GameObject targetPanelObj = prefab_GameObject;
            CanvasGroup canvasGroup = targetPanelObj.GetComponent<CanvasGroup>();
            if (canvasGroup == null)
            {
                canvasGroup = targetPanelObj.AddComponent<CanvasGroup>();
            }

            return canvasGroup;
        }

        /// <summary>
        /// Skipped when the panel object has an Animator. Otherwise it shows the layout through its
        /// canvas group and sets the panel's own CanvasGroup alpha to 0.
        /// </summary>
        void PlayEnterAnim()
        {
            if (prefab_GameObject.GetComponent<Animator>() != null)
            {
                return;
            }

            var canvasGroup = GetCanvasGroup();

            if (canvasGroup == null)
            {
                return;
            }

            if (canvasGroup.gameObject == prefab_GameObject)
            {
                BaseStage.ShowByCanvasGroup(layout_GameObject);
            }

            canvasGroup.alpha = 0.0f;
        }

        void PlayExitAnim()
        {
            if (prefab_GameObject.GetComponent<Animator>() != null)
            {
                return;
            }
            if (layout_GameObject == null)
            {
                return;
            }

            if (GetCanvasGroup() == null)
            {
                return;
            }
        }
    }





    /// <summary>
    /// A popup holding two objects: layout_GameObject, the container that setContent creates, and
    /// prefab_GameObject, the panel object handed to the load callback.
    /// </summary>
    [ObjectRegist]
    public class PopLayout : VelleRex, FramePlugins.ICammandProvider, IReleaseList
    {
        /// <summary>
        /// Handed to ExtendReleaseList.DisposeReleaseList on the first dispose.
        /// </summary>
        public System.Collections.Generic.List<IRefCounter> AutoReleaseList { get; set; }
        public int priority;
        public bool mode;
        public GameObject layout_GameObject;
        public GameObject prefab_GameObject;
        /// <summary>
        /// Set once by dispose. The load callback checks it, so a panel that finishes loading after
        /// dispose is never wired up or shown.
        /// </summary>
        public bool IsDisposed { private set; get; }

        /// <summary>
        /// True once the load callback has run; after that, AddNotifyLoadedCB runs each new
        /// callback at once.
        /// </summary>
        public bool IsInited { private set; get; }

        public float Depth { get; set; }

        public bool HideWhenNewDialog { get; set; }

        public bool IsSystemDialog { get; set; }

        /// <summary>
        /// Assigned by show and null before it; dispose only unregisters when it is set.
        /// </summary>
        protected PopManager motherContainer;

        public Action DisposeCallback { get; set; }

        public bool isBlurBackGround { get; set; }
        public bool isAlphaMask { get; set; }

    	/// <summary>
    	/// MAsk的Alpha值
    	/// </summary>
        public float AlphaMask { get; set; }

    	public static UnityEngine.Color ms_AlphaColor = UnityEngine.Color.black;

        public Action OnHideCB { get; set; }
        public Action OnShowCB { get; set; }
        /// <summary>
        /// Set in the load callback; AnimatedPopLayout treats null as not loaded.
        /// </summary>
        public PopLayoutHolder Holder { get; private set; }

        public string id { get; set; }

        public bool hideOtherPop { get; set; }

        private Action _loadedCallback;

        public PopLayout(bool mode = true, bool isSystemDialog = false)
        {
            init(mode, isSystemDialog);
        }

        public PopLayout(string assetBundle, string resName, string id, bool mode, bool isSystemDialog = false)
        {
            this.assetBundle = assetBundle;
            this.resName = resName;
            this.id = id;
            init(mode, isSystemDialog);
        }

        /// <summary>
        /// Defaults: alpha mask on with 0.3, blur on, hidden when a new dialog opens, and other
        /// popups handled when this one shows.
        /// </summary>
        private void init(bool mode, bool isSystemDialog = false)
        {
            this.mode = mode;
            this.IsSystemDialog = isSystemDialog;
            Depth = 0;
            IsDisposed = false;
            IsInited = false;
            HideWhenNewDialog = true;
            AlphaMask = 0.3f;
            isAlphaMask = true;
            isBlurBackGround = true;
            hideOtherPop = true;
        }

        public string assetBundle;
        public string resName;



        /// <summary>
        /// Both setContent and show pick the same manager from isSystemDialog: the system
        /// PopManager or the current stage's PopMgr.
        /// </summary>
        public static PopLayout show<T>(bool mode = true, bool isSystemDialog = false) where T : UIPanel
        {
            PopLayout layout = new PopLayout(mode, isSystemDialog);
            layout.setContent<T>();
            layout.show();
            return layout;
        }

        /// <summary>
        /// For a stage dialog, nothing is shown when there is no current stage.
        /// </summary>
        public void show()
        {
            if (this.IsSystemDialog)
            {
                this.show(SystemManager.GetInstance().PopManager);
            }
            else
            {
                BaseStage stage = ((BaseStage)SystemManager.GetInstance().GetStage());
                if (stage != null)
                {
                    this.show(stage.PopMgr);
                }
            }
        }

        /// <summary>
        /// Loads the panel lazily when assetBundle and resName were given and no panel exists yet.
        /// It attaches and registers only when a layout object exists.
        /// </summary>
        public void show(PopManager popContainer)
        {
            if (uiPanel == null && assetBundle != null && resName != null)
            {
                PanelDescriptor pd = new PanelDescriptor(assetBundle, resName);
                this.setContent<UIPanel>(pd);
            }
            motherContainer = popContainer;

            if (motherContainer != null && layout_GameObject != null)
            {
                Transform trans = motherContainer.PopRoot;
                if (layout_GameObject.transform.parent != trans)
                {
                    // worldPositionStays is false, so the layout keeps its local rect under the
                    // new parent.
                    layout_GameObject.transform.SetParent(trans, false);
                }
                RectTransform layoutRT = layout_GameObject.GetComponent<RectTransform>();
                if (layoutRT != null)
                {
                    layoutRT.AnchorToCorners();
                }
                motherContainer.AddPopPanel(this);
                // A panel already loaded ran its load callback inside setContent, before it was
                // added here, so the popups below are handled now.
                if (IsInited && hideOtherPop)
                    motherContainer.HandPreDialogState();
                if (!IsSystemDialog)
                {
                    // Stage popups move to the top of the root; system dialogs keep their sibling
                    // position.
                    layout_GameObject.transform.SetAsLastSibling();
                }
            }
        }

        private UIPanel uiPanel;
        /// <summary>
        /// Each call creates a new layout object named "[TypeName] ". With no PopManager given, it
        /// uses the system one or the current stage's, as show does.
        /// </summary>
        public UIPanel setContent<T>(PanelDescriptor panelDesc = null, PopManager popManager=null) where T : UIPanel
        {
            if (popManager == null)
            {
                if (this.IsSystemDialog)
                {
                    popManager = SystemManager.GetInstance().PopManager;
                }
                else
                {
                    popManager = ((BaseStage)SystemManager.GetInstance().GetStage()).PopMgr;
                }
            }

            layout_GameObject = new GameObject("[" + (typeof(T)).Name + "] ", typeof(RectTransform));
            if (popManager != null)
            {
                layout_GameObject.transform.SetParent(popManager.PopRoot, false);
            }

            // Kept hidden until the load callback reveals it as its last step.
            BaseStage.HideByCanvasGroup(layout_GameObject);
            // Steps run in order: store the panel object, add the holder, bind commands, init
            // object properties, mark inited, run the loaded callbacks, call OnShowCB, handle
            // lower popups once shown, then reveal the layout.
            Action<UIPanel, GameObject> loadedCB = delegate (UIPanel panel, GameObject go)
            {
                // When the popup was disposed before loading, the panel is left unwired and the
                // layout stays hidden.
                if (IsDisposed)
                {
                    return;
                }
                this.prefab_GameObject = go;

                this.Holder = this.prefab_GameObject.AddComponent<PopLayoutHolder>();
                this.Holder.SetPopLayout(this);

                setCammandProvider(this, go);
                if (this.prefab_GameObject != null)
                {
                    YMUIBehaviour.InitObjectProperty(this, this.prefab_GameObject);
                }
                IsInited = true;
                this.NotifyLoaded();

                if (OnShowCB != null)
                {
                    OnShowCB();
                }
                if (motherContainer != null && hideOtherPop)
                    motherContainer.HandPreDialogState();

                BaseStage.ShowByCanvasGroup(layout_GameObject);
            };

            if (panelDesc != null)
            {
                // The descriptor's name becomes resName, which the dispose log prints.
                resName = panelDesc.Name;
            }

            uiPanel = PanelManager.ShowPanel<T>(panelDesc, layout_GameObject, loadedCB);
            return uiPanel;
        }

        public virtual void disposeOutTouch()
        {
            dispose();
        }

        /// <summary>
        /// RemovePopPanel runs on every call. The release list and DisposeCallback run only on the
        /// first, and the callbacks are cleared every time.
        /// </summary>
        public virtual void dispose()
        {
            if (motherContainer != null)
            {
                motherContainer.RemovePopPanel(this);
            }

            if (!IsDisposed)
            {
                IsDisposed = true;
                if (uiPanel != null)
                    uiPanel.HasDisposed = true;

                ExtendReleaseList.DisposeReleaseList(this);
                if (DisposeCallback != null)
                    DisposeCallback();
            }

            DisposeCallback = null;
            _loadedCallback = null;

            OnShowCB = null;
            OnHideCB = null;
            Diagnostic.Log("PopLayout[{0}] dispose", resName);
        }

        /// <summary>
        /// Binders are found even on inactive children because of the true flag. The bridge lookup
        /// has no such flag, so it finds only the first bridge on an active object.
        /// </summary>
        private void setCammandProvider(FramePlugins.ICammandProvider cp, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            FramePlugins.YMCammandBinder[] cammandBinders = go.GetComponentsInChildren<FramePlugins.YMCammandBinder>(true);
            if (cammandBinders != null)
            {
                for (int i = 0; i < cammandBinders.Length; i++)
                {
                    if (cammandBinders[i] != null)
                    {
                        cammandBinders[i].CmdProvider = cp;
                    }
                }
            }

            FramePlugins.YMCommandBridge commandBridge = go.GetComponentInChildren<FramePlugins.YMCommandBridge>();
            if (commandBridge != null)
            {
                commandBridge.CommandProvider = cp;
            }
        }

        public bool isFakeHide
        {
            get
            {
                return is_fake_hide;
            }
        }

        /// <summary>
        /// Before loading, callbacks are chained into one delegate that NotifyLoaded invokes;
        /// nothing clears it before dispose.
        /// </summary>
        public virtual void AddNotifyLoadedCB(Action cb)
        {
            if (cb != null)
            {
                if (IsInited)
                {
                    cb();
                }
                else
                {
                    if (_loadedCallback == null)
                    {
                        _loadedCallback = cb;
                    }
                    else
                    {
                        _loadedCallback += cb;
                    }
                }
            }
        }

        public virtual void NotifyLoaded()
        {
            if (_loadedCallback != null)
            {
                _loadedCallback();
            }
        }

        /// <summary>
        /// Returns null until the panel has loaded, because prefab_GameObject is still unset.
        /// </summary>
        public T AddScript<T>() where T : PopLayoutBehaviour
        {
            if (this.prefab_GameObject != null)
            {
                T t = this.prefab_GameObject.AddComponent<T>();
                t.SetLayout(this);
                return t;
            }

            return default(T);
        }
        public T GetScript<T>() where T : PopLayoutBehaviour
        {
            if (this.prefab_GameObject != null)
            {
                return this.prefab_GameObject.GetComponent<T>();
            }
            return default(T);
        }

        /// <summary>
        /// Shifts the index past the blur background so the background is not counted as a popup.
        /// With the blur at 2, index 3 becomes 4; with the blur at 3 and inactive, 3 becomes 4;
        /// with it at 3 and active, 3 stays. It does nothing without a blur background.
        /// </summary>
        public void SetLayoutSiblingIndex(int index)
        {
            if (motherContainer._blurBG != null)
            {
                int child_index = motherContainer._blurBG.transform.GetSiblingIndex();
                if (child_index < index)
                {
                    index += 1;
                }
                else if (child_index == index && !motherContainer._blurBG.activeSelf)
                {
                    index += 1;
                }
                this.layout_GameObject.transform.SetSiblingIndex(index);
            }
        }
        bool is_fake_hide = false;
        /// <summary>
        /// Hides the panel without disposing it; the flag makes repeated calls do nothing until
        /// OnFakeShow.
        /// </summary>
        public void OnFakeHide()
        {
            if (is_fake_hide)
                return;

            if (uiPanel != null)
            {
                uiPanel.Hide();
            }

            is_fake_hide = true;
        }

        public void OnFakeShow()
        {
            if (!is_fake_hide)
                return;

            if (uiPanel != null)
            {
                uiPanel.Show();
            }

            is_fake_hide = false;
        }

        /// <summary>
        /// Acts only when the new alpha background method is on and this popup uses an alpha mask:
        /// the top popup shows its background and the others hide theirs.
        /// </summary>
        public void OnZOrderChanged(bool isTop)
        {
            if (FrameConfig.Instance.IsNewAlphaBGMethod() && isAlphaMask)
            {
                if (isTop)
                {
                    AlphaBackGroundUtil.ShowAlphaBG(this);
                }
                else
                {
                    AlphaBackGroundUtil.HideAlphaBG(this);
                }
            }
        }
    }
}
