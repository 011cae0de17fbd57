/*
 * Runs a per-frame press test on the left mouse button and the first touch and invokes onTouch
 * when a matching press or release satisfies _mode. Any accepts every press, Self only hits on
 * this object or a descendant, UnSelf presses that miss it, and UnderSelf presses where a helper
 * raycast area placed beside this object wins a second raycast. Unlike a closing component, it
 * only raises the event and never hides anything. The helper for UnderSelf comes from a pool,
 * follows this object to new parents, and is pushed back on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace RENTANIX
{

    /// <summary>
    /// 触摸激发
    /// </summary>
    public class TouchComponent : MonoBehaviour
    {
        /// <summary>
        /// Despite the TouchCloseMode type, the mode here only decides whether onTouch fires. The
        /// default UnSelf fires for presses away from this object.
        /// </summary>
        [SerializeField]
        private TouchCloseMode _mode = TouchCloseMode.UnSelf;
        [SerializeField]
        private TouchTrigger _touchTrigger;
        /// <summary>
        /// Selects the frame callback that calls Check; FixedUpdate can run zero or several times
        /// per frame, so GetMouseButtonDown-style checks there can miss or repeat a press.
        /// </summary>
        [SerializeField]
        private TriggerCheckType _triggerCheckType = TriggerCheckType.Update;

        public UEvent onTouch = new UEvent();

        /// <summary>
        /// Reused raycast buffer and pointer event, so a press does not allocate new ones.
        /// </summary>
        private List<RaycastResult> _raycastResults = new List<RaycastResult>();
        private PointerEventData _pointData;
        private GameObject _currentRaycastGameObject;
        /// <summary>
        /// Per-call results of Check; _isClose here means the touch condition was met.
        /// </summary>
        private bool _isOk;
        private bool _isClose;
        /// <summary>
        /// Helper raycast area used only by UnderSelf. It is disabled except during the second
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
                // Entering UnderSelf grabs a helper right away, and leaving it pushes the helper
                // back to the pool.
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
            // Needed because a mode set in the inspector bypasses the setter that would create the
            // helper.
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
                // Down matches a left-button press or touch 0 in its Began phase. Up below matches
                // a release or TouchPhase.Ended.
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
                        // Mobile players check the first touch by its fingerId and report false
                        // with no touch. Elsewhere the mouse pointer is checked.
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
                            // Input.mousePosition is used as the raycast point on every platform.
                            _pointData.position = Input.mousePosition;
                            //射线探测的结果
                            _raycastResults.Clear();
                            EventSystem.current.RaycastAll(_pointData, _raycastResults);
                            _currentRaycastGameObject = null;
                            if (_raycastResults.Count > 0)
                            {
                                // RaycastAll returns hits sorted front to back, so the first entry
                                // is the element on top.
                                _currentRaycastGameObject = _raycastResults[0].gameObject;
                            }
                            if (_currentRaycastGameObject != null)
                            {
                                // Transform.IsChildOf is also true for this transform itself, so
                                // any hit inside this object's hierarchy counts as self.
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
                                        // With no Canvas above the hit object or above this
                                        // object, the hit is treated as a non-UI collider and the
                                        // touch counts.
                                        if (_currentRaycastGameObject.GetComponentInParent<Canvas>() == null || thisGameObjectCanvas == null)
                                        {
                                            //不再UI上，表示检测到Collider
                                            _isClose = true;
                                        }
                                        else
                                        {
                                            //被ui挡住的情况（可能是其他层级的ui）
                                            CreateHit();
                                            // The helper is enabled, ordered after this object,
                                            // moved under the pointer, and a second raycast is
                                            // run. The touch counts only when the helper comes out
                                            // on top.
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
                                        // Disabled again right after the test, so the helper stays
                                        // off between presses.
                                        _hit.enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                // Over UI but with nothing in the raycast result, UnSelf and
                                // UnderSelf treat the press as away from this object.
                                if (_mode == TouchCloseMode.UnSelf || _mode == TouchCloseMode.UnderSelf)
                                {
                                    _isClose = true;
                                }
                            }
                            // Clearing both values drops GameObject references between presses.
                            _currentRaycastGameObject = null;
                            _raycastResults.Clear();
                        }
                        else
                        {
                            // A press that is not over UI fires for UnSelf and UnderSelf, but
                            // never for Self.
                            if (_mode == TouchCloseMode.UnSelf || _mode == TouchCloseMode.UnderSelf)
                            {
                                _isClose = true;
                            }
                        }
                    }
                }
                // onTouch is the only output; the object's visibility is left unchanged.
                if (_isClose)
                {
                    onTouch.Invoke();
                }
            }
        }
        protected void OnDestroy()
        {
            RemoveHit();
        }
        /// <summary>
        /// Re-sibling the helper whenever this object changes parent.
        /// </summary>
        protected void OnTransformParentChanged()
        {
            UpdateHitParent();
        }
        private void RemoveHit()
        {
            if (_hit != null)
            {
                // The helper is returned to PoolManager, and _hit is reset whether or not one
                // existed.
                MonoSingleton<PoolManager>.Instance.PushGameObject(_hit.gameObject);
            }
            _hit = null;
        }
        /// <summary>
        /// This shares the pool key RENTANIX.TouchCloseComponentHit with TouchCloseComponent, so both
        /// components draw helpers from the same pool.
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
        /// Skipped when this object has no parent. The helper is reparented, and its layer and
        /// sorting layer copied, only when its parent differs; its sibling order is updated every
        /// time.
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
