/*
 * Manages a UI popup that can have a full-size mask placed just beneath it among its siblings, can
 * close when that mask is clicked, and can come to the front when it or a child is pressed.
 * Enabling and disabling the popup add it to or remove it from a static list of active popups and
 * fire the static onShow and onHide events. Any change to that list or to sibling order schedules
 * a deferred pass. That pass groups active popups by parent, orders each group frontmost first,
 * and shifts each popup's order in layer by 1000 per depth step. Masks are taken from and returned
 * to PoolManager, and whenever the popup moves, UpdateMaskParent puts the mask under the same
 * parent directly before the popup. A static map records popups by id through weak references, and
 * Clear releases the mask and the id entry at runtime.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityObject = UnityEngine.Object;

namespace RENTANIX
{
    /// <summary>
    /// <para>Unity弹窗组件，可弹出、隐藏。</para>
    /// </summary>
    public sealed class PopUpComponent : GBehaviour
    {
        /// <summary>
        /// Static events shared by all popups: OnEnable invokes onShow and OnDisable invokes onHide
        /// with the popup as argument, after the mask and touch listener have been updated.
        /// </summary>
        public static UEvent<PopUpComponent> onShow = new UEvent<PopUpComponent>();
        public static UEvent<PopUpComponent> onHide = new UEvent<PopUpComponent>();

        /// <summary>
        /// 触摸任何对象后该弹窗置顶
        /// </summary>
        [SerializeField]
        bool _autoTouchBringTop = false;

        /// <summary>
        /// 触摸任何对象后该弹窗置顶
        /// </summary>
        public bool autoTouchBringTop
        {
            get { return _autoTouchBringTop; }
            // Only a real change touches the TouchEventManager listener list. OnPointerDown checks
            // the flag itself, so a listener left registered does nothing while the flag is off.
            set
            {
                if (_autoTouchBringTop != value)
                {
                    _autoTouchBringTop = value;
                    if (_autoTouchBringTop)
                    {
                        MonoSingleton<TouchEventManager>.Instance.onDown.AddListener(OnPointerDown);
                    }
                    else
                    {
                        MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
                    }
                }
            }
        }

        /// <summary>
        /// The key this popup holds in idMap; null means it holds no entry.
        /// </summary>
        string _id;
        /// <summary>
        /// Shared by all popups; each entry holds a weak reference, which does not keep the popup
        /// object from being collected. When two popups set the same id, the later one replaces the
        /// earlier entry.
        /// </summary>
        internal static Dictionary<string, System.WeakReference> idMap = new Dictionary<string, System.WeakReference>();

        GameObject _maskUI;
        bool _isMask;
        bool _isTouchMaskClose;

        //深度越大越靠下
        int _depth;

        /// <summary>
        /// Not serialized and starts as the default Color (0,0,0,0), so a mask created before
        /// maskColor is set is fully transparent.
        /// </summary>
        Color _maskColor;
        GameObject _maskPrefab;

        /// <summary>
        /// 遮罩对象
        /// </summary>
        public GameObject mask { get { return _maskUI; } }

        protected override void Init()
        {
            base.Init();
            // The listener is added here whatever autoTouchBringTop is; OnEnable then adds or
            // removes it to match the flag.
            MonoSingleton<TouchEventManager>.Instance.onDown.AddListener(OnPointerDown);
        }

        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set
            {
                // Setting the same id again returns early, so it does not take back an entry that
                // another popup has since claimed with that id.
                if (_id == value)
                {
                    return;
                }

                // Clears the old id before registering the new one, so one popup never holds two
                // map entries; an entry that a later popup took over with the same id stays.
                if (_id != null && idMap.ContainsKey(_id) && idMap[_id].Target == (object)this)
                {
                    idMap.Remove(_id);
                }

                _id = value;

                if (_id != null)
                {
                    // A null value leaves the popup unregistered.
                    idMap[_id] = new System.WeakReference(this);
                }
            }
        }

        /// <summary>
        /// 开启遮罩
        /// </summary>
        public bool isMask
        {
            get { return _isMask; }
            set
            {
                if (_isMask == value)
                {
                    return;
                }
                _isMask = value;
                // Turning the mask off returns the mask object to PoolManager instead of
                // destroying it; turning it on creates a mask only if none exists.
                if (!_isMask)
                {
                    if (_maskUI != null)
                    {
                        MonoSingleton<PoolManager>.Instance.PushGameObject(_maskUI);
                        _maskUI = null;
                    }
                }
                else
                {
                    if (_maskUI == null)
                    {
                        CreateMask();
                    }
                }
            }
        }

        /// <summary>
        /// 触摸遮罩关闭弹窗
        /// </summary>
        public bool isTouchMaskClose
        {
            get { return _isTouchMaskClose; }
            set
            {
                if (value == _isTouchMaskClose)
                {
                    return;
                }
                _isTouchMaskClose = value;
                UpdateCheckMaskClose();
            }
        }

        /// <summary>
        /// 遮罩颜色
        /// </summary>
        public Color maskColor
        {
            get { return _maskColor; }
            set
            {
                // The color is stored even when there is no mask, and CreateMask reapplies it to
                // the next mask; if the mask has no Graphic component, the color is only stored.
                _maskColor = value;
                if (_maskUI != null)
                {
                    Graphic graphic = _maskUI.GetComponent<Graphic>();
                    if (graphic != null)
                    {
                        graphic.color = value;
                    }
                }
            }
        }

        /// <summary>
        /// 遮罩图预置
        /// </summary>
        public GameObject maskPrefab
        {
            get { return _maskPrefab; }
            set
            {
                if (_maskPrefab != value)
                {
                    _maskPrefab = value;
                    // Changing the prefab while the mask is on swaps the live mask: the old one
                    // goes back to the pool and CreateMask builds a new one from the new prefab,
                    // or the default mask when the prefab is null.
                    if (isMask)
                    {
                        if (_maskUI != null)
                        {
                            MonoSingleton<PoolManager>.Instance.PushGameObject(_maskUI);
                            _maskUI = null;
                        }
                        CreateMask();
                    }
                }
            }
        }

        /// <summary>
        /// 遮罩透明度
        /// </summary>
        public float maskAlpha
        {
            get
            {
                return maskColor.a;
            }
            set
            {
                // Example: a maskColor of (0,0,0,1) with maskAlpha set to 0.5 becomes (0,0,0,0.5)
                // and reaches the mask's Graphic through the maskColor setter.
                Color color = this.maskColor;
                color.a = value;
                maskColor = color;
            }
        }

        /// <summary>
        /// 将界面移动到最前
        /// </summary>
        [Button]
        public void BringTop()
        {
            // Requires a parent. Nothing happens when the popup is already the last sibling.
            // Otherwise the mask moves to the end first and the popup after it, so siblings [A,
            // mask, P, B] become [A, B, mask, P] and the popup stays above its mask.
            if (transform.GetSiblingIndex() < transform.parent.childCount - 1)
            {
                if (_maskUI != null)
                {
                    _maskUI.transform.SetAsLastSibling();
                }
                transform.SetAsLastSibling();
                ActivePopUpChanged(this);
            }
        }

        /// <summary>
        /// 将界面移动到指定位置
        /// </summary>
        public void BringAt(int index)
        {
            transform.SetSiblingIndex(index);
            // Moving only the popup would leave its mask behind, so the mask is put back directly
            // before the popup.
            UpdateMaskParent();
            ActivePopUpChanged(this);
        }

        /// <summary>
        /// 将界面移动到指定对象之前
        /// </summary>
        public void BringBefore(Transform target)
        {
            RENTANIXTool.SetSiblingIndexBefore(transform, target);
            UpdateMaskParent();
            ActivePopUpChanged(this);
        }

        /// <summary>
        /// 将界面移动到指定对象之后
        /// </summary>
        public void BringAfter(Transform target)
        {
            RENTANIXTool.SetSiblingIndexAfter(transform, target);
            UpdateMaskParent();

            PopUpComponent targetPopUp = target.GetComponent<PopUpComponent>();
            if (targetPopUp != null)
            {
                // The target popup's mask is also moved back directly before the target.
                targetPopUp.UpdateMaskParent();
            }

            ActivePopUpChanged(this);
        }

        /// <summary>
        /// 该界面移到中间
        /// </summary>
        public void Center()
        {
            RENTANIXTool.Center(transform);
        }



        /// <summary>
        /// _activePopUps holds each enabled popup once, in the order the popups were enabled; the
        /// other two lists are scratch lists that _ActivePopUpChanged reuses on each pass.
        /// </summary>
        static List<PopUpComponent> _activePopUps = new List<PopUpComponent>();
        static List<PopUpComponent> _activeTempPopUps = new List<PopUpComponent>();
        static List<PopUpComponent> _activeSortPopUps = new List<PopUpComponent>();

        void UpdateCheckMaskClose()
        {
            if (_maskUI != null)
            {
                if (_isTouchMaskClose)
                {
                    // A mask taken from the pool may still hold the close listener of the popup
                    // that used it before, so its listeners are cleared before this one is added.
                    RENTANIXTool.GetComponent<Button>(_maskUI).onClick.RemoveAllListeners();
                    RENTANIXTool.GetComponent<Button>(_maskUI).onClick.AddListener(OnTouchClose);
                }
                else
                {
                    // Turning close-on-touch off strips every click listener from the mask's
                    // Button, if it has one.
                    Button button = _maskUI.GetComponent<Button>();
                    if (button != null)
                    {
                        button.onClick.RemoveAllListeners();
                    }
                }
            }
        }

        void OnTouchClose()
        {
            // Runs when the mask's Button is clicked while isTouchMaskClose is set.
            ShowHideTool.Hide(gameObject, true);
        }

        void SetDepth(int i)
        {
            if (_depth != i)
            {
                // The order in layer is shifted by the change in depth rather than set from the
                // depth. Moving from depth 1 to 3 passes -2000, and going from 3 back to 0 passes
                // 3000, so each depth step is 1000 lower. An unchanged depth makes no call.
                int value = i - _depth;

                _depth = i;
                RENTANIXTool.SetOrderInLayer(gameObject, -value * 1000);
            }
        }

        static void ActivePopUp(PopUpComponent popup, bool isActive)
        {
            if (isActive)
            {
                // The Contains checks keep each popup in the list at most once, and a recompute is
                // scheduled only when the list actually changes.
                if (!_activePopUps.Contains(popup))
                {
                    _activePopUps.Add(popup);
                    ActivePopUpChanged(popup);
                }
            }
            else
            {
                if (_activePopUps.Contains(popup))
                {
                    _activePopUps.Remove(popup);
                    ActivePopUpChanged(popup);
                }
            }
        }

        static void ActivePopUpChanged(PopUpComponent popup)
        {
            // The popup argument is not used; every change schedules a full recompute over all
            // active popups through DelayCall.CallLate with 0.
            DelayCall.CallLate(_ActivePopUpChanged, 0);
        }

        static void _ActivePopUpChanged()
        {
            _activeTempPopUps.Clear();
            _activeTempPopUps.AddRange(_activePopUps);
            // Each pass takes the last remaining popup, pulls out every other remaining popup with
            // the same parent, sorts that group and assigns its depths. Popups under different
            // parents therefore get separate depth ranges that each start at 0. Example: popups at
            // sibling indices 2, 7 and 5 under one parent sort to 7, 5, 2 and get depths 0, 1 and
            // 2.
            while (_activeTempPopUps.Count > 0)
            {
                _activeSortPopUps.Clear();

                PopUpComponent popup = _activeTempPopUps[_activeTempPopUps.Count - 1];
                _activeTempPopUps.RemoveAt(_activeTempPopUps.Count - 1);
                _activeSortPopUps.Add(popup);
                for (int i = _activeTempPopUps.Count - 1; i >= 0; i--)
                {
                    PopUpComponent temp = _activeTempPopUps[i];
                    if (temp.transform.parent == popup.transform.parent)
                    {
                        _activeTempPopUps.RemoveAt(i);
                        _activeSortPopUps.Add(temp);
                    }
                }

                if (_activeSortPopUps.Count > 0)
                {
                    _activeSortPopUps.Sort(ActivePopUpSortFun);
                }
                for (int i = 0; i < _activeSortPopUps.Count; i++)
                {
                    _activeSortPopUps[i].SetDepth(i);
                }
            }
        }

        static int ActivePopUpSortFun(PopUpComponent popup1, PopUpComponent popup2)
        {
            // The higher sibling index sorts first, so the frontmost popup gets depth 0; this
            // comparer never returns 0.
            if (popup1.transform.GetSiblingIndex() > popup2.transform.GetSiblingIndex())
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Incremented in OnEnable and decremented in OnDisable, so it tracks how many popups are
        /// currently enabled.
        /// </summary>
        internal static int popupCount = 0;
        /// <summary>
        /// 触摸时调用，将当前点击的界面自动置顶
        /// </summary>
        public void OnPointerDown(GameObject go)
        {
            // Touches are ignored while the mask is on, and only a press on the popup's own object
            // or one of its descendants brings the popup to the front.
            if (go != null && autoTouchBringTop && !isMask)
            {
                if (go == gameObject || go.transform.IsChildOf(transform))
                {
                    BringTop();
                }
            }
        }

        /// <summary>
        /// 重设Transform的父级时调用
        /// </summary>
        void OnTransformParentChanged()
        {
            // Unity calls this after the popup is reparented; the mask follows it to the new
            // parent and depths are recomputed.
            UpdateMaskParent();
            ActivePopUpChanged(this);
        }

        protected override void OnEnable()
        {
            popupCount++;

            // A mask kept while the popup was disabled is shown again.
            if (_maskUI != null)
            {
                _maskUI.SetActive(true);
            }

            //触摸支持
            if (_autoTouchBringTop)
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.AddListener(OnPointerDown);
            }
            else
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
            }

            onShow.Invoke(this);

            ActivePopUp(this, true);
        }

        protected override void OnDisable()
        {
            popupCount--;

            if (_maskUI != null)
            {
                _maskUI.SetActive(false);
            }
            // The listener is removed only when a TouchEventManager instance exists, so disabling
            // during teardown does not go through Instance when there is none.
            if (MonoSingleton<TouchEventManager>.HasInstance())
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
            }

            onHide.Invoke(this);

            ActivePopUp(this, false);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (MonoSingleton<TouchEventManager>.HasInstance())
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
            }

            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            // Outside play mode, or when RENTANIXTool.editorMode is not playing, Clear stops after
            // base.Clear and leaves the mask, the id and the active state unchanged.
            if (!Application.isPlaying)
            {
                return;
            }

            if (RENTANIXTool.editorMode != RENTANIXTool.EditorMode.playing)
            {
                return;
            }

            _isMask = false;
            _maskPrefab = null;
            _isTouchMaskClose = false;
            if (_maskUI != null)
            {
                // Click listeners are stripped before the mask returns to the pool, so a later
                // popup that reuses the mask does not inherit this popup's close handler.
                Button button = _maskUI.GetComponent<Button>();
                if (button != null)
                {
                    button.onClick.RemoveAllListeners();
                }
            }
            if (_maskUI != null)
            {
                MonoSingleton<PoolManager>.Instance.PushGameObject(_maskUI);
            }
            _maskUI = null;

            if (_id != null)
            {
                // The entry is removed only if it still points to this popup, which leaves any
                // entry another popup took with the same id.
                if (idMap.ContainsKey(_id) && idMap[_id].Target == (object)this)
                {
                    idMap.Remove(_id);
                }
                _id = null;
            }
            ActivePopUp(this, false);
        }

        /// <summary>
        /// 更新mask父亲
        /// </summary>
        void UpdateMaskParent()
        {
            if (_maskUI != null)
            {
                // With no parent, the mask stays where it is.
                if (transform.parent != null)
                {
                    if (_maskUI.transform.parent != transform.parent)
                    {
                        // Reparenting also copies the popup's layer and the new parent's sorting
                        // layer onto the mask, so the mask draws alongside the popup.
                        RENTANIXTool.SetChildParent(_maskUI, transform.parent, false);
                        RENTANIXTool.SetLayer(_maskUI, gameObject.layer);
                        RENTANIXTool.SetSortingLayer(_maskUI, transform.parent);
                    }
                    // The mask is placed directly before the popup, so the popup stays above its own mask.
                    RENTANIXTool.SetSiblingIndexBefore(_maskUI.transform, transform);
                    _maskUI.SetActive(true);
                }
            }
        }

        /// <summary>
        /// 创建遮罩
        /// </summary>
        void CreateMask()
        {
            if (_maskPrefab != null)
            {
                // The mask is created under the popup's parent from the first source available:
                // the set prefab, then a pooled object requested by the name "RENTANIX.PopUpMask",
                // then a new child built below.
                _maskUI = MonoSingleton<PoolManager>.Instance.GetGameObject(_maskPrefab, transform.parent);
                this.maskColor = _maskColor;
            }
            else
            {
                _maskUI = MonoSingleton<PoolManager>.Instance.GetGameObject("RENTANIX.PopUpMask", transform.parent);
                if (_maskUI != null)
                {
                    this.maskColor = _maskColor;
                }
                else
                {
                    // A new mask is a RawImage stretched over the whole parent: anchors from 0 to
                    // 1 with zero offsets make its rect match the parent's rect.
                    _maskUI = RENTANIXTool.CreateChild("RENTANIX.PopUpMask", transform.parent);
                    Graphic image = _maskUI.AddComponent<RawImage>();
                    image.color = this._maskColor;
                    image.rectTransform.anchorMin = new Vector2(0, 0);
                    image.rectTransform.anchorMax = new Vector2(1, 1);
                    image.rectTransform.offsetMin = new Vector2(0, 0);
                    image.rectTransform.offsetMax = new Vector2(0, 0);
                }
            }

            // Placement and the click handler are set last, whichever way the mask was obtained.
            UpdateMaskParent();
            UpdateCheckMaskClose();
        }
    }
}
