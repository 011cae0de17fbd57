/*
 * Base component that holds a callback list, which subclasses invoke with the owning object and
 * the event data, plus an optional ScrollRect that drag-aware subclasses forward drag events to.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class PointerEventListener: MonoBehaviour
    {
        public delegate void EventListenerDeleg(GameObject go, BaseEventData eventData);
        public List<EventListenerDeleg> _eventFuncs = new List<EventListenerDeleg>();
        public ScrollRect _scrollRect;
        public void AddEventCBFunc(EventListenerDeleg func)
        {
            _eventFuncs.Add(func);
        }

        public void NotifyEventCBFunc(PointerEventData eventData)
        {
            // Callbacks run in registration order; duplicates are kept, and each copy is called.
            for(int i =0;i< _eventFuncs.Count; i++)
            {
                _eventFuncs[i](gameObject, eventData);
            }
        }

        /// <summary>
        /// Removing the last callback destroys this component immediately, so the caller's
        /// reference then points to a destroyed object.
        /// </summary>
        public void RemoveEventCBFunc(EventListenerDeleg func)
        {
            if (_eventFuncs.Contains(func))
            {
                _eventFuncs.Remove(func);
            }
            if (_eventFuncs.Count == 0)
            {
                DestroyImmediate(this);
            }
        }

        public void RemoveEventALLCBF()
        {
            _eventFuncs.Clear();
        }

        void OnDestroy()
        {
            if (_eventFuncs != null)
            {
                _eventFuncs.Clear();
            }
        }

        public void SetScrollRect(ScrollRect scrollRect)
        {
            _scrollRect = scrollRect;
        }
    }
}
