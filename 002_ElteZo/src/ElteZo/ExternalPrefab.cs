/*
 * Instantiates a prefab as a child of this object, either from a direct reference or from an asset
 * bundle named in AssetPathName as bundle|asset. It loads in Awake when loadPriority is 0, queues
 * the load through SystemManager in Start when it is positive, and otherwise waits for the
 * instance getter or CheckInstance. InitInstance names, parents and places the new object
 * according to attachMode, and can copy this object's layer down to it and set its sibling index.
 * Bundle loads are registered with this component as owner, and OnDestroy passes it to
 * ExtendReleaseList.DisposeReleaseList.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace ElteZo
{
    public class ExternalPrefab : MonoBehaviour, IPrebuildComponent, IReleaseList
    {
        public enum AttachMode
        {
            Reset,
            Local,
            World,
        }
        /// <summary>
        /// Sibling index for the instance; -1 leaves it where parenting put it, and so does any
        /// value above childCount.
        /// </summary>
        public int hierarchyLevel = -1;


        public GameObject prefab;
        //instance name
        public string instanceName;

        public AttachMode attachMode;

        //!资源加载参数，当前语音包用到
        public string param;

        /// <summary>
        /// 0 loads in Awake, a positive value defers the load to a queued task from Start, and a
        /// negative value loads only on demand.
        /// </summary>
        public int loadPriority;

        public string AssetPathName;

        //将externalprefab上的layer递归应用到prefab和他的子孩子
        public bool applyLayer;
        public bool weakness;
        [SerializeField]
        GameObject _instance;

        /// <summary>
        /// Reading this property triggers a load when there is no instance. It can still return
        /// null if loading produced no object.
        /// </summary>
        public GameObject instance
        {
            get
            {
                if (_instance == null)
                {
                    LoadPrefab();
                }
                return _instance;
            }
        }

        private void Awake()
        {
            if (loadPriority == 0)
                CheckInstance();
        }

        private void Start()
        {
            if (loadPriority > 0)
            {
                // CheckInstance is queued rather than LoadPrefab, so an instance created in the
                // meantime is not loaded a second time.
                SystemManager.GetInstance().PostExpensiveTask(this, "LoadExternal", CheckInstance, 100);
            }
        }

        void AddThisToQueue()
        {
            CheckInstance();
        }

        public void CheckInstance()
        {
            if (_instance == null)
            {
                LoadPrefab();
            }
        }

        [ContextMenu("LoadPrefab")]
        public void LoadPrefab()
        {
            // Application.isEditor is also true in Play mode inside the editor. That branch first
            // destroys any current instance.
            if (Application.isEditor)
            {
                DestroyPrefab();
                LoadEditorPrefab();
            }
            else
            {

                LoadRuntimePrefab();
            }
        }

        void LoadEditorPrefab()
        {
        }

        void InitInstance(GameObject newInstance)
        {
            _instance = newInstance;
            if (_instance == null)
            {
                return;
            }
            // A non-empty instanceName replaces the clone's name; otherwise the clone keeps the
            // name Unity gave it.
            string instanceName =
                String.IsNullOrEmpty(this.instanceName) ?
                newInstance.name :
                this.instanceName;
            _instance.name = instanceName;

            // Reset: parented without keeping its world pose, zeroed, and for UI also stretched to
            // fill the parent.
            if (attachMode == AttachMode.Reset)
            {
                _instance.transform.SetParent(transform, false);
                ResetTransform(_instance.transform);
                if (_instance.transform is RectTransform)
                    FillRectTransform((RectTransform)_instance.transform);
            }
            else if (attachMode == AttachMode.Local)
            {
                // Local: keeps the prefab's own local values under this object.
                _instance.transform.SetParent(transform, false);
            }
            else if (attachMode == AttachMode.World)
            {

                // World: keeps the prefab's world pose while it is parented.
                if (_instance.transform is RectTransform)
                {
                    //keep world的情况下，世界坐标包装oncanvas的系统的，无论在哪个层级，只要是RectTransform在挂在canvas上就能起作用。为了修正这个客观存在的坑，先挂在canvas上，然后设置parent
                    //https://docs.unity3d.com/ScriptReference/RectTransform.html
                    Component root = GetRootCanvas(this.gameObject);
                    // Outside any canvas, the topmost transform is used instead.
                    if (root == null)
                        root = GetRootTrans(gameObject);
                    _instance.transform.SetParent(root.transform, false);
                    _instance.transform.SetParent(transform);
                }
                else
                {
                    _instance.transform.SetParent(transform);
                }
            }
            // The layer also goes to inactive children.
            if (applyLayer)
                SetLayerWithChildren(_instance, gameObject.layer);
            if (hierarchyLevel >= 0 && hierarchyLevel <= transform.childCount)
            {
                _instance.transform.SetSiblingIndex(hierarchyLevel);
            }
        }

        void LoadRuntimePrefab()
        {
            if (prefab)
            {
                InitInstance((GameObject)Instantiate(prefab));
            }
            else
            {
                if (!String.IsNullOrEmpty(AssetPathName))
                {
                    // For example, "ui/common|Panel" splits into bundle ui/common and asset Panel.
                    // Any other number of parts only logs a warning.
                    string[] strArr = AssetPathName.Split('|');
                    if (strArr.Length == 2)
                    {
                        string strBundleName = strArr[0];
                        string strAssetName = strArr[1];
                        // The loaded asset is cloned rather than used directly, and this component
                        // is passed as the owner of the load.
                        ResourceUtil.LoadAssetToReleaseList<GameObject>(
                        strBundleName,
                        strAssetName,
                        (GameObject go, string s) =>
                        {
                            if (go)
                            {
                                InitInstance((GameObject)Instantiate(go));
                            }
                            else
                            {
                                Diagnostic.Error("weak external prefab load fail! " + this + " path:" + AssetPathName + " msg:" + s);
                            }

                        }, this);
                    }
                    else
                    {
                        Diagnostic.Warn("weak external prefab load fail! " + this);
                    }
                }
            }
        }

        /// <summary>
        /// Climbs parents up to the scene-level transform.
        /// </summary>
        static Component GetRootTrans(GameObject go)
        {
            Transform root = go.transform;
            while (root.parent != null)
            {
                root = root.parent;
            }
            return root;
        }

        /// <summary>
        /// Static scratch list shared by every instance; SetLayerWithChildren clears it before each
        /// use.
        /// </summary>
        static List<Transform> childrenCache = new List<Transform>();

        public static void SetLayerWithChildren(GameObject go, int layer)
        {
            childrenCache.Clear();
            // true includes inactive objects, and the result also contains go itself.
            go.GetComponentsInChildren(true, childrenCache);
            foreach (Transform t in childrenCache)
            {
                t.gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Starts at the nearest Canvas on or above go and keeps climbing past nested canvases
        /// until one reports isRootCanvas. Returns null if there is none.
        /// </summary>
        static Canvas GetRootCanvas(GameObject go)
        {
            Canvas c = go.GetComponentInParent<Canvas>();
            while (c != null && !c.isRootCanvas)
            {
                c = c.transform.parent.GetComponentInParent<Canvas>();
            }
            return c;
        }


        [ContextMenu("DestroyPrefab")]
        public void DestroyPrefab()
        {
            // DestroyImmediate removes the instance at once, which the editor branch of LoadPrefab
            // relies on before loading again.
            if (_instance != null)
                DestroyImmediate(_instance);
        }

        #region 引用列表

        public List<IRefCounter> AutoReleaseList { get; set; }

        /// <summary>
        /// Uses the same bundle|asset split as LoadRuntimePrefab and returns null when the path
        /// does not have exactly two parts.
        /// </summary>
        public LoadedAsset LoadAsset<T>(T go, AssetLoadCallback<T> cb) where T : UnityEngine.Object
        {
            LoadedAsset prefab = null;
            string[] strArr = AssetPathName.Split('|');
            if (strArr.Length == 2)
            {
                string strBundleName = strArr[0];
                string strAssetName = strArr[1];
                prefab = ResourceUtil.LoadAssetToReleaseList<T>(
                strBundleName,
                strAssetName, cb, this);
            }
            return prefab;
        }
        #endregion

        protected virtual void OnDestroy()
        {
            ExtendReleaseList.DisposeReleaseList(this);
        }

        #region 工具函数

        public static void ResetTransform(Transform target)
        {
            target.localPosition = Vector3.zero;
            target.localRotation = Quaternion.identity;
            target.localScale = Vector3.one;
        }
        /// <summary>
        /// Full-stretch anchors with zero offsets make the rect cover its parent exactly.
        /// </summary>
        public static void FillRectTransform(RectTransform target)
        {
            Vector2 offsetMin = target.anchorMin;
            Vector2 offsetMax = target.anchorMax;
            target.anchorMin = Vector2.zero;
            target.anchorMax = Vector2.one;
            target.offsetMin = Vector2.zero;
            target.offsetMax = Vector2.zero;
        }
        #endregion
    }
}
