/*
 * Watches the left mouse button and the first touch each frame. When a press or release matches
 * touchTrigger, _mode decides whether it counts as a close: Any always closes, Self needs the
 * topmost UI hit to be this object or a descendant, UnSelf needs the pointer to be off this
 * object, and UnderSelf needs a helper raycast area to win a second raycast. On a close it invokes
 * onClose and then hides its own GameObject through ShowHideTool. The pooled helper used by
 * UnderSelf is a sibling of this object; it is acquired in Start or on switching to that mode and
 * returned on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace RENTANIX
{
    /// <summary>
    /// 触摸关闭
    /// </summary>
    public class TouchCloseComponent : MonoBehaviour
    {
        /// <summary>
        /// The default, UnSelf, closes on a press that misses this object and its children,
        /// including a press on no UI at all.
        /// </summary>
        [SerializeField]
        private TouchCloseMode _mode = TouchCloseMode.UnSelf;
        [SerializeField]
        private TouchTrigger _touchTrigger;
        /// <summary>
        /// Chooses which of FixedUpdate, Update or LateUpdate runs Check; the other two do nothing.
        /// </summary>
        [SerializeField]
        private TriggerCheckType _triggerCheckType = TriggerCheckType.Update;

        /// <summary>
        /// 当触发关闭
        /// </summary>
        public UEvent onClose = new UEvent();

        /// <summary>
        /// The raycast list and pointer data are kept between checks, so no new list or event
        /// object is allocated per press.
        /// </summary>
        private List<RaycastResult> _raycastResults = new List<RaycastResult>();
        private PointerEventData _pointData;
        private GameObject _currentRaycastGameObject;
        /// <summary>
        /// _isOk and _isClose hold the results of the latest Check and are reset at its start.
        /// </summary>
        private bool _isOk;
        private bool _isClose;
        /// <summary>
        /// _hit is set only by CreateHit, and it stays disabled except during Check's second
        /// raycast.
        /// </summary>
        private UIRaycastArea _hit;
        /// <summary>
        /// 检查关闭方式
        /// </summary>
        public TouchCloseMode mode
        {
            get { return _mode; }
            set
            {
                if (_mode == value)
                {
                    return;
                }
                _mode = value;
                // Switching into UnderSelf acquires the helper at once. Switching to any other
                // mode returns it to the pool.
                if (_mode == TouchCloseMode.UnderSelf)
                {
                    CreateHit();
                }
                else
                {
                    RemoveHit();
                }

            }
        }
        /// <summary>
        /// 检查输入的方式
        /// </summary>
        public TouchTrigger touchTrigger
        {
            get { return _touchTrigger; }
            set { _touchTrigger = value; }
        }
        /// <summary>
        /// 检查时机（更新方式）
        /// </summary>
        public TriggerCheckType triggerCheckType
        {
            get { return _triggerCheckType; }
            set { _triggerCheckType = value; }
        }
        void Start()
        {
            // Start handles a serialized UnderSelf mode, because the mode setter never runs for
            // inspector values.
            if (_mode == TouchCloseMode.UnderSelf)
            {
                CreateHit();
            }
        }
        protected void FixedUpdate()
        {
            if (_triggerCheckType == TriggerCheckType.FixedUpdate)
            {
                Check();
            }
        }
        protected void Update()
        {
            if (_triggerCheckType == TriggerCheckType.Update)
            {
                Check();
            }
        }
        protected void LateUpdate()
        {
            if (_triggerCheckType == TriggerCheckType.LateUpate)
            {
                Check();
            }
        }
        private void Check()
        {
            _isOk = false;
            if (_touchTrigger == TouchTrigger.Down)
            {
                // Down accepts a left mouse press or the first touch beginning. Other buttons and
                // other touches are ignored.
                if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
                {
                    _isOk = true;
                }
            }
            else if (_touchTrigger == TouchTrigger.Up)
            {
                if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
                {
                    _isOk = true;
                }
            }
            if (_isOk)
            {
                //判断ui响应检测
                _isClose = false;
                if (_mode == TouchCloseMode.Any)
                {
                    _isClose = true;
                }
                else
                {
                    if (EventSystem.current != null)
                    {
                        bool isOverUI = false;
                        // On iOS and Android the check uses the first touch's fingerId, so it is
                        // false whenever touchCount is zero. Other platforms test the mouse
                        // pointer.
                        if (Application.platform == RuntimePlatform.IPhonePlayer ||
                            Application.platform == RuntimePlatform.Android)
                        {
                            isOverUI = Input.touchCount > 0 && EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId);
                        }
                        else
                        {
                            isOverUI = EventSystem.current.IsPointerOverGameObject();
                        }
                        if (isOverUI)
                        {
                            if (_pointData == null)
                            {
                                _pointData = new PointerEventData(EventSystem.current);
                            }
                            // The raycast position always comes from Input.mousePosition, on touch
                            // platforms as well.
                            _pointData.position = Input.mousePosition;
                            //射线探测的结果
                            _raycastResults.Clear();
                            EventSystem.current.RaycastAll(_pointData, _raycastResults);
                            _currentRaycastGameObject = null;
                            if (_raycastResults.Count > 0)
                            {
                                // EventSystem.RaycastAll sorts its results front to back, so index
                                // 0 is the topmost hit under the pointer.
                                _currentRaycastGameObject = _raycastResults[0].gameObject;
                            }
                            if (_currentRaycastGameObject != null)
                            {
                                // A hit on this object or any descendant counts as self. That
                                // closes in Self mode and never closes in UnSelf or UnderSelf
                                // mode.
                                if (_currentRaycastGameObject == gameObject || _currentRaycastGameObject.transform.IsChildOf(transform))
                                {
                                    //点击对象的本身的时候
                                    if (_mode == TouchCloseMode.Self)
                                    {
                                        _isClose = true;
                                    }
                                }
                                else
                                {
                                    if (_mode == TouchCloseMode.UnSelf)
                                    {
                                        _isClose = true;
                                    }
                                    else if (_mode == TouchCloseMode.UnderSelf)
                                    {
                                        //点击的对象在gameObject下面的时候，在gameObject下创建一个辅助区域，如果点击的为该辅助区域则算为下方
                                        Canvas thisGameObjectCanvas = gameObject.GetComponentInParent<Canvas>();
                                        // If either the hit object or this object has no Canvas
                                        // above it, the hit is treated as non-UI and the press
                                        // closes.
                                        if (_currentRaycastGameObject.GetComponentInParent<Canvas>() == null || thisGameObjectCanvas == null)
                                        {
                                            //不再UI上，表示检测到Collider
                                            _isClose = true;
                                        }
                                        else
                                        {
                                            //被ui挡住的情况（可能是其他层级的ui）
                                            CreateHit();
                                            // The helper is enabled, placed after this object
                                            // among its siblings by SetSiblingIndexAfter, moved to
                                            // the pointer, and the UI is raycast again. The press
                                            // closes only if the helper is now the topmost hit.
                                            _hit.enabled = true;
                                            RENTANIXTool.SetSiblingIndexAfter(_hit.transform, transform);
                                            _hit.transform.localPosition = RENTANIXTool.MouseToLocalPoint(_hit.transform.parent);
                                            //射线探测的结果
                                            _raycastResults.Clear();
                                            EventSystem.current.RaycastAll(_pointData, _raycastResults);
                                            if (_raycastResults.Count > 0)
                                            {
                                                if (_raycastResults[0].gameObject == _hit.gameObject)
                                                {
                                                    _isClose = true;
                                                }
                                            }
                                        }
                                        // The helper goes back to its disabled state right after
                                        // the test, as CreateHit leaves it.
                                        _hit.enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                // Over UI but with an empty raycast result, the press is treated
                                // as off this object.
                                if (_mode == TouchCloseMode.UnSelf || _mode == TouchCloseMode.UnderSelf)
                                {
                                    _isClose = true;
                                }
                            }
                            // Both values are cleared so that no GameObject reference is held
                            // between presses.
                            _currentRaycastGameObject = null;
                            _raycastResults.Clear();
                        }
                        else
                        {
                            // A press not over any UI counts as outside this object for UnSelf and
                            // UnderSelf. Self never closes here.
                            if (_mode == TouchCloseMode.UnSelf || _mode == TouchCloseMode.UnderSelf)
                            {
                                _isClose = true;
                            }
                        }
                    }
                }
                // onClose listeners run before ShowHideTool.Hide is called on this object.
                if (_isClose)
                {
                    onClose.Invoke();
                    ShowHideTool.Hide(gameObject, true);
                }
            }
        }
        protected void OnDestroy()
        {
            RemoveHit();
        }
        /// <summary>
        /// Keeps the helper beside this object when this object gets a new parent.
        /// </summary>
        protected void OnTransformParentChanged()
        {
            UpdateHitParent();
        }
        private void RemoveHit()
        {
            if (_hit != null)
            {
                // The helper is pushed back to the pool, not destroyed. The field is cleared
                // either way, so the next CreateHit fetches a new one.
                MonoSingleton<PoolManager>.Instance.PushGameObject(_hit.gameObject);
            }
            _hit = null;
        }
        /// <summary>
        /// The helper is taken from the pool under the key RENTANIX.TouchCloseComponentHit, or created
        /// when the pool returns none. It is reparented beside this object and starts disabled.
        /// </summary>
        private void CreateHit()
        {
            if (_hit == null)
            {
                var hitObject = MonoSingleton<PoolManager>.Instance.GetGameObject("RENTANIX.TouchCloseComponentHit", transform.parent);
                if (hitObject == null)
                {
                    hitObject = new GameObject("RENTANIX.TouchCloseComponentHit", typeof(UIRaycastArea), typeof(RectTransform));
                }
                hitObject.SetActive(true);
                _hit = hitObject.GetComponent<UIRaycastArea>();
                _hit.enabled = false;
                UpdateHitParent();
            }
        }
        /// <summary>
        /// Does nothing while this object has no parent. Reparenting and the layer and
        /// sorting-layer updates run only when the helper's parent differs, but the sibling order
        /// is refreshed on every call.
        /// </summary>
        private void UpdateHitParent()
        {
            if (_hit != null && transform.parent != null)
            {
                if (_hit.transform.parent != transform.parent)
                {
                    RENTANIXTool.SetChildParent(_hit.gameObject, transform.parent, false);
                    RENTANIXTool.SetLayer(_hit.gameObject, gameObject.layer);
                    RENTANIXTool.SetSortingLayer(_hit.gameObject, transform.parent);
                }
                RENTANIXTool.SetSiblingIndexAfter(_hit.transform, transform);
            }
        }
    }
}
