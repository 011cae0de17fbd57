/*
 * Fires the callbacks once when the pointer is held past the click time limit without dragging
 * beyond the screen-fraction limits. OnPointerDown arms a timer and stores the event. Update adds
 * frame time, notifies with the most recently stored event data, then disarms, so one press fires
 * at most once. Releasing the pointer or ending a drag disarms it early, and drag events also go
 * to the optional ScrollRect.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class PointerLongDownListener : PointerEventListener, IPointerDownHandler, IPointerUpHandler,
         IDragHandler,
        IEndDragHandler, IBeginDragHandler
    {
        private float DEFAULT_CLICK_TIME = UIEventListenerMgr.LimitClickTime;
        private float _screenWidth = UIEventListenerMgr.ScreenWidth;
        private float _screenHeight = UIEventListenerMgr.ScreenHeight;

        private bool _isPointerDown = false;  
        private bool _isOutLimit = false;
        private Vector2 _beginDragPointer = Vector2.zero;
        private float _pointerDownTimePassed = 0;
        /// <summary>
        /// Holds the latest event from the down or drag handlers; Update passes it to the
        /// callbacks, so during a drag they receive its current position.
        /// </summary>
        private PointerEventData _pointerEventData;
        public void OnPointerDown(PointerEventData eventData)
        {
            _isPointerDown = true;
            _isOutLimit = false;
            _pointerDownTimePassed = 0f;
            _pointerEventData = eventData;
        }


        public void OnPointerUp(PointerEventData eventData)
        {
            if (_isPointerDown)
            {
                _isPointerDown = false;
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            _pointerEventData = eventData;
            _isOutLimit = false;
            if (_scrollRect != null)
            {
                _scrollRect.OnBeginDrag(eventData);
            }
            _beginDragPointer = eventData.position;
        }

        public void OnDrag(PointerEventData eventData)
        {
            _pointerEventData = eventData;
            if (_scrollRect != null)
            {
                _scrollRect.OnDrag(eventData);
            }
            // Once the drag passes the limit, the flag stays set until the next pointer down or
            // drag start, which blocks the long press for that press.
            if (!_isOutLimit)
            {
                bool isXLimitOut = (System.Math.Abs(eventData.position.x - _beginDragPointer.x) / _screenWidth) > UIEventListenerMgr.LimitDragLenghtX;
                bool isYLimitOut = (System.Math.Abs(eventData.position.y - _beginDragPointer.y) / _screenHeight) > UIEventListenerMgr.LimitDragLenghtY;
                if (isXLimitOut || isYLimitOut)
                {
                    _isOutLimit = true;
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            _pointerEventData = eventData;
            if (_scrollRect != null)
            {
                _scrollRect.OnEndDrag(eventData);
            }
            _isPointerDown = false;
        }

        void Update()
        {
            if (_isPointerDown)
            {
                _pointerDownTimePassed += Time.deltaTime;
                // With the default limit of 1 second, a press held still fires on the first frame
                // after more than 1 second has built up.
                if (_pointerDownTimePassed > DEFAULT_CLICK_TIME && !_isOutLimit)
                {
                    NotifyEventCBFunc(_pointerEventData);
                    _isPointerDown = false;
                }
            }
        }
    }
}
