/*
 * A base for UI panels that load a prefab, instantiate it under their own GameObject and then run
 * a fixed init sequence. LoadPanel starts the load, or skips it when either argument is null.
 * OnResLoadEnd instantiates the prefab and finds its binding context. The initing coroutine then
 * runs OnLoadRes, OnLoaded and OnInit in order, sets Loaded, calls the loaded notifications and
 * may show the panel. Objects tagged PopEffectHide under the panel are turned off while it loads
 * and back on at the end. Show and Hide toggle the prefab's parent, which is this panel's own
 * GameObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    public class UIPanel : YMUIBehaviour
    {
        public bool Loaded
        {
            get;
            private set;
        }

        public bool VisiableOnLoaded
        {
            get;
            set;
        }

        /// <summary>
        /// OnResLoadEnd checks this flag: once it is true, a late load result is ignored and
        /// initing never starts.
        /// </summary>
        public bool HasDisposed = false;
        public Action DisposeNotify
        {
            get;
            set;
        }

        protected GameObject _PanelGO;

        /// <summary>
        /// Holds the first BindingContext found under this GameObject, inactive ones included,
        /// searched after the prefab is parented.
        /// </summary>
        protected FramePlugins.BindingContext _binderContext;

        string _resName = String.Empty;

        public UIPanel()
        {
            Loaded = false;
            VisiableOnLoaded = true;
        }

        readonly string EFFECT_HIDE_TAG = "PopEffectHide";
        private GameObject[] _hideGos;

        /// <summary>
        /// Handlers are combined into one multicast delegate and called in the order they were
        /// added. Each gets this panel and the prefab instance, which is null if nothing was
        /// loaded. Handlers added after initing has fired are never called.
        /// </summary>
        public void AddLoadedNotify(System.Action<UIPanel, GameObject> notify)
        {
            if (loadedNotify == null)
            {
                loadedNotify = notify;
            }
            else
            {
                loadedNotify += notify;
            }
        }

        /// <summary>
        /// Removing the last handler sets the field back to null.
        /// </summary>
        public void RemoveLoadedNotify(System.Action<UIPanel, GameObject> notify)
        {
            if (loadedNotify != null)
            {
                loadedNotify -= notify;
            }
        }

        /// <summary>
        /// Holds the time LoadPanel was called; the load-time part of the OnResLoadEnd warning is
        /// measured from it.
        /// </summary>
        float LoadPanelTime;
        System.Action<UIPanel, GameObject> loadedNotify;

        #region 加载 卸载 显示 隐藏

        protected virtual IEnumerator OnLoadRes()
        {
            yield break;
        }

        protected virtual IEnumerator OnLoaded()
        {
            yield break;
        }

        public virtual IEnumerator OnInit()
        {
            yield break;
        }

        public virtual void Update()
        {
            
        }

        public virtual void SetUp(object sender)
        {
        }

        /// <summary>
        /// This runs only when VisiableOnLoaded is true.
        /// </summary>
        public virtual IEnumerator OnLoadedShow()
        {
            Show();

            yield break;
        }

        public virtual void Hide()
        {
            // Before the prefab loads, _PanelGO is null and this does nothing.
            if (_PanelGO)
            {
                if (_PanelGO.transform.parent)
                {
                    var parent = _PanelGO.transform.parent;
                    parent.gameObject.SetActive(false);
                }
            }
        }

        public virtual void Show()
        {
            // Activates the prefab itself if it was turned off, then its parent.
            if (_PanelGO)
            {
                if (_PanelGO.transform.parent)
                {
                    var parent = _PanelGO.transform.parent;
                    if (!_PanelGO.activeSelf)
                    {
                        _PanelGO.SetActive(true);
                    }
                    parent.gameObject.SetActive(true);
                }
            }
        }

        public virtual void Close()
        {
            // Destroys this panel's GameObject, and with it the prefab child. UIScreen overrides
            // this with a method that does nothing.
            GameObject.Destroy(this.gameObject);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion

        public virtual void LoadPanel(string resPath, string resName)
        {
            // With a null path or name, nothing is loaded and the init sequence runs with _PanelGO
            // left null. Loaded prefabs are registered with this panel as owner.
            Diagnostic.Assert(Services.GetService<IAssetService>() != null, " AssetService not Registry ");

            _resName = resName;
            LoadPanelTime = Time.realtimeSinceStartup;
            if (resPath != null && resName != null)
            {
                ResourceUtil.LoadAssetToReleaseList<GameObject>(resPath, resName, OnResLoadEnd, this);
            }
            else
            {
                OnResLoadEnd( null , null);
            }
        }

        void OnResLoadEnd(GameObject go, string assetBundleName)
        {
            if (HasDisposed)
            {
                return;
            }
            
            if (go != null)
            {
                var t1 = Time.realtimeSinceStartup;
                _PanelGO = GameObject.Instantiate(go) as GameObject;
                var t2 = Time.realtimeSinceStartup;
                
                _PanelGO.SetActive(true);
                var t3 = Time.realtimeSinceStartup;
               
                // For example, a subclass MainPanel loading "main" gets the name "[MainPanel]
                // main".
                gameObject.name = "[" + GetType().Name + "] " + _resName;

                _PanelGO.transform.SetParent(gameObject.transform, false);

                var t4 = Time.realtimeSinceStartup;
               
                // This must run after SetParent so the search reaches into the prefab.
                _binderContext = GetComponentInChildren<FramePlugins.BindingContext>(true);
                var t5 = Time.realtimeSinceStartup;
                
                InitObjectProperty(this, _PanelGO);
                var t6 = Time.realtimeSinceStartup;
                
                // This must come after parenting, because HidePanelEffect only hides tagged
                // objects that are children of this panel.
                HidePanelEffect();
                var t7 = Time.realtimeSinceStartup;
                
                var t8 = Time.realtimeSinceStartup;
                Diagnostic.Warn($"OnResLoadEnd cost:{(int)((t8-t1)*1000)}ms {(int)((t2-t1)*1000)}ms {(int)((t3-t2)*1000)}ms {(int)((t4-t3)*1000)}ms {(int)((t5-t4)*1000)}ms {(int)((t6-t5)*1000)}ms {(int)((t7-t6)*1000)}ms {(int)((t8-t7)*1000)}ms load:{(int)((t1-LoadPanelTime)*1000)}ms ");
            }

            // A coroutine cannot start on an inactive GameObject, so an inactive panel runs
            // initing on the SystemManager instance instead.
            if (gameObject.activeInHierarchy)
            {
                UnityCoroutine.StartCoroutine(this, initing(), null);
            }
            else
            {
                SystemManager.GetInstance().StartCoroutine(initing());
            }
        }

        /// <summary>
        /// Each hook finishes before the next starts. Loaded is true before the notifications run,
        /// and the hidden effects come back even when VisiableOnLoaded is false.
        /// </summary>
        IEnumerator initing()
        {
            var timeStart = Time.realtimeSinceStartup;
            yield return OnLoadRes();
            yield return OnLoaded();
            yield return OnInit();
            Loaded = true;

            Diagnostic.Log("UIPanel[" + _resName + "] OnInit  cost time is " + (Time.realtimeSinceStartup - timeStart) * 1000);

            if (loadedNotify != null)
            {
                loadedNotify(this, _PanelGO);
            }
            if (VisiableOnLoaded)
            {
                yield return OnLoadedShow();
            }
            
            ShowPanelEffect();
        }

        void HidePanelEffect()
        {
            try
            {
                // FindGameObjectsWithTag finds only active objects and throws if the tag is not
                // defined; the empty catch swallows that. The array keeps every tagged object
                // found, including ones outside this panel.
                _hideGos = UnityEngine.GameObject.FindGameObjectsWithTag(EFFECT_HIDE_TAG);
                if (_hideGos != null)
                {
                    for (int i = 0; i < _hideGos.Length; i++)
                    {
                        if (_hideGos[i] != null && _hideGos[i].transform.IsChildOf(this.gameObject.transform))
                        {
                            _hideGos[i].SetActive(false);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        void ShowPanelEffect()
        {
            // Every stored object is activated, whether or not it lies under this panel.
            if (_hideGos != null)
            {
                for (int i = 0; i < _hideGos.Length; i++)
                {
                    if (_hideGos[i] != null)
                    {
                        _hideGos[i].SetActive(true);
                    }
                }
                // Clearing the array makes a second call do nothing.
                _hideGos = null;
            }
        }

        public LoadedAsset LoadAssetToPanel<T>(string bundlePath, string assetName, AssetLoadCallback<T> cb) where T:UnityEngine.Object
        {
            // Registers the asset with this panel as owner, the same way LoadPanel does for the
            // prefab.
            return ResourceUtil.LoadAssetToReleaseList<T>(bundlePath, assetName, cb, this);
        }

        List<LoadedAsset> assetLoadingWaitList;

        public void addToLoadingWaitList(LoadedAsset asset)
        {
            if (assetLoadingWaitList == null)
            {
                assetLoadingWaitList = new List<LoadedAsset>();
            }
            assetLoadingWaitList.Add(asset);
        }

        /// <summary>
        /// Takes the current list and clears the field, so assets added while waiting go to a new
        /// list for a later wait. It then yields each frame until every non-null entry reports
        /// IsLoaded. Null entries count as done, and with no list it ends at once.
        /// </summary>
        public IEnumerator WaitForLoadingOver()
        {
            if (assetLoadingWaitList != null)
            {
                var tempAssetList = assetLoadingWaitList;
                assetLoadingWaitList = null;
                while (true)
                {
                    bool allOver = true;
                    for (int i = 0; i < tempAssetList.Count; i++)
                    {
                        if (tempAssetList[i] != null && tempAssetList[i].IsLoaded == false)
                        {
                            allOver = false;
                            break;
                        }
                    }
                    if (allOver)
                    {
                        break;
                    }
                    yield return null;
                }
            }
        }
      
    }
}
