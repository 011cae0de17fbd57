/*
 * Derives down, up, click, long-press and double-click events for this object from the global
 * TouchEventManager's onDown and onUp, whose listeners receive a GameObject. It listens only while
 * enabled and reacts when that object is this one or a descendant. Update fires onLongPress once
 * per press after longPress seconds of game time, and a release after that gives onUp but no
 * click. With canDoubleClick, a single click is delayed by doubleClickTime through Invoke so that
 * a second quick release can replace it with onDoubleClick.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    /// <summary>
    /// 触摸事件
    /// </summary>
    public class TouchEventComponent : MonoBehaviour, IPointerExitHandler
    {

        public float longPress = 0.5f;//长按时间
        public float doubleClickTime = 0.2f;// 双击时间
        /// <summary>
        /// canLongPress gates both Update's timer and whether a press records _pressTime.
        /// canDoubleClick moves clicks onto the delayed path.
        /// </summary>
        public bool canLongPress = false;public bool canDoubleClick = false;

        public UEvent onDown = new UEvent();
        public UEvent onUp = new UEvent();
        public UEvent onClick = new UEvent();
        public UEvent onLongPress = new UEvent();
        public UEvent onDoubleClick = new UEvent();

        bool _isPointerDown = false;
        bool _longPressTriggered = false;

        float _pressTime;
        protected void OnEnable()
        {
            MonoSingleton<TouchEventManager>.Instance.onDown.AddListener(OnPointerDown);
            MonoSingleton<TouchEventManager>.Instance.onUp.AddListener(OnPointerUp);
        }
        protected void OnDisable()
        {
            if (MonoSingleton<TouchEventManager>.HasInstance())
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
                MonoSingleton<TouchEventManager>.Instance.onUp.RemoveListener(OnPointerUp);
            }
            // Clearing the press state means a release heard after re-enabling cannot complete a
            // press that started before.
            _isPointerDown = false;
            _longPressTriggered = false;
        }
        protected void OnDestroy()
        {
            if (MonoSingleton<TouchEventManager>.HasInstance())
            {
                MonoSingleton<TouchEventManager>.Instance.onDown.RemoveListener(OnPointerDown);
                MonoSingleton<TouchEventManager>.Instance.onUp.RemoveListener(OnPointerUp);
            }
        }
        public bool longPressTriggered
        {
            get { return _longPressTriggered; }
        }
        protected void Update()
        {
            if (canLongPress && _isPointerDown && !_longPressTriggered)
            {
                // Uses scaled game time. For example, pressed at 3.0 with longPress 0.5, the event
                // fires on the first frame after 3.5, and _longPressTriggered stops it from
                // repeating.
                if (Time.time - _pressTime > longPress)
                {
                    _longPressTriggered = true;
                    onLongPress.Invoke();
                }
            }
        }
        public void OnPointerDown(GameObject go)
        {
            if (go != null)
            {
                if (go == transform || go.transform.IsChildOf(transform))
                {
                    _isPointerDown = true;
                    if (canLongPress)
                    {
                        _pressTime = Time.time;
                        _longPressTriggered = false;
                    }
                    onDown.Invoke();
                }
            }
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            // Leaving the object cancels the press, so a later release still gives onUp but no
            // click.
            _isPointerDown = false;
        }

        public void OnPointerUp(GameObject go)
        {
            if (go != null)
            {
                if (go == gameObject || go.transform.IsChildOf(transform))
                {
                    onUp.Invoke();

                    // A click needs a press still in progress and no long press fired during it.
                    if (_isPointerDown && !_longPressTriggered)
                    {
                        bool isDoubleClick = false;
                        //双击判定
                        if (canDoubleClick)
                        {
                            float time = Time.realtimeSinceStartup;
                            // The double-click gap is doubleClickTime in real time. For example,
                            // with the default 0.2, a second tap 0.15 s after the first is
                            // a double-click.
                            if (time - _clickTime < doubleClickTime)
                            {
                                isDoubleClick = true;
                            }
                            _clickTime = time;
                        }
                        if (isDoubleClick)
                        {
                            CancelInvoke("OnClickLate");
                            onDoubleClick.Invoke();
                        }
                        else
                        {
                            if (canDoubleClick)
                            {
                                // At most one delayed click is pending. A second release within
                                // the window takes the double-click branch instead, which cancels
                                // that pending click.
                                if (!IsInvoking("OnClickLate"))
                                {
                                    Invoke("OnClickLate", doubleClickTime);
                                }
                            }
                            else
                            {
                                OnClickLate();
                            }
                        }
                    }                    
                }
            }
            // Cleared on every release, including releases on other objects.
            _isPointerDown = false;
        }

        /// <summary>
        /// Real time of the last counted release while canDoubleClick is on; it starts at 0.
        /// </summary>
        float _clickTime;
        void OnClickLate()
        {
            CancelInvoke("OnClickLate");
            onClick.Invoke();
        }
    }
}
