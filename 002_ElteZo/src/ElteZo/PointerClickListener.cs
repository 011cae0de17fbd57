/*
 * Turns pointer input on a UI object into a click callback that is withheld for long presses and
 * for drags. OnPointerDown zeroes a hold timer that Update advances; OnPointerClick notifies only
 * for a short press with no drag, while OnEndDrag notifies for a short drag that stayed within the
 * limits. Drag events also go to an optional ScrollRect, and the button's pressed tint turns white
 * once a press stops counting as a click.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class PointerClickListener : PointerEventListener, IPointerClickHandler, IDragHandler, 
        IEndDragHandler,IBeginDragHandler,IPointerDownHandler,IPointerUpHandler
    { 

        private float DEFAULT_CLICK_TIME = UIEventListenerMgr.LimitClickTime;
        /// <summary>
        /// Screen size is read once, when the component is created, so later resolution changes do
        /// not change the drag threshold.
        /// </summary>
        private float _screenWidth = UIEventListenerMgr.ScreenWidth;
        private float _screenHeight = UIEventListenerMgr.ScreenHeight;

        private float _color = 0.78f;
        private bool _isPointerDown = false;
        private float _pointerDownTimePassed = 0f;
        private bool _isOutLimit = false;
        private Vector2 _beginDragPointer = Vector2.zero;
        private bool _isDrag;
        public void OnPointerClick(PointerEventData eventData)
        {
            if (_pointerDownTimePassed < DEFAULT_CLICK_TIME && !_isDrag)
            {
                NotifyEventCBFunc(eventData);
            }
            _isPointerDown = false;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _pointerDownTimePassed = 0f;
            _isPointerDown = true;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            SetBtnPressColor(_color);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            _isOutLimit = false;
            _isDrag = true;
            if (_scrollRect != null)
            {
                _scrollRect.OnBeginDrag(eventData);
            }
            _beginDragPointer = eventData.position;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (_scrollRect != null)
            {
                _scrollRect.OnDrag(eventData);
            }
            if (!_isOutLimit)
            {
                // Movement is measured as a fraction of screen size; for example, on a 1920-wide
                // screen with the default limit of 20/1920, the drag leaves the limit after more
                // than 20 pixels of horizontal movement.
                bool isXLimitOut = (System.Math.Abs(eventData.position.x - _beginDragPointer.x) / _screenWidth) > UIEventListenerMgr.LimitDragLenghtX;
                bool isYLimitOut = (System.Math.Abs(eventData.position.y - _beginDragPointer.y) / _screenHeight) > UIEventListenerMgr.LimitDragLenghtY;
                if (isXLimitOut || isYLimitOut)
                {                    
                    _isOutLimit = true;
                    SetBtnPressColor(1f);
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (_scrollRect != null)
            {
                _scrollRect.OnEndDrag(eventData);
            }
            // A short drag that never left the limit still counts as a click.
            if (_pointerDownTimePassed < DEFAULT_CLICK_TIME && !_isOutLimit)
            {
                NotifyEventCBFunc(eventData);
            }
            _isPointerDown = false;
            _isDrag = false;
            SetBtnPressColor(_color);
        }

        /// <summary>
        /// Once the hold time passes the click limit, the pressed tint turns white, so the button
        /// stops darkening while it is held.
        /// </summary>
        void Update()
        {
            if (_isPointerDown)
            {
                _pointerDownTimePassed += Time.deltaTime;
                if(_pointerDownTimePassed > DEFAULT_CLICK_TIME)
                {
                    SetBtnPressColor(1f);
                }
            }
        }

        private void SetBtnPressColor(float value)
        {
            // Skips the change when the component or its object has been destroyed, and only
            // alters buttons that use ColorTint transitions.
            if (this != null && gameObject != null)
            {
                Button btn = gameObject.GetComponent<Button>();
                if (btn != null)
                {
                    ColorBlock colors = btn.colors;
                    if (btn.transition == Selectable.Transition.ColorTint)
                    {
                        colors.pressedColor = new Color(value, value, value, 1f);
                        btn.colors = colors;
                    }
                }
            }
        }
    }
}
