/*
 * Forwards pointer down, up, click, enter, exit and scroll events from the EventSystem to the
 * binder's script proxy, with their PointerEventData unchanged. Enter and exit arrive as the
 * pointer crosses the object's area, and scroll arrives while the pointer is over it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins.ScriptBinding
{
    public class PointerEventNotifier : EventNotifier, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, IScrollHandler
    {
        public void OnPointerClick (PointerEventData eventData)
        {
            binder.proxy.OnPointerClick(eventData);
        }

        public void OnPointerDown (PointerEventData eventData)
        {
            binder.proxy.OnPointerDown(eventData);
        }

        public void OnPointerUp (PointerEventData eventData)
        {
            binder.proxy.OnPointerUp(eventData);
        }

        public void OnPointerEnter (PointerEventData eventData)
        {
            binder.proxy.OnPointerEnter(eventData);
        }

        public void OnPointerExit (PointerEventData eventData)
        {
            binder.proxy.OnPointerExit(eventData);
        }

        public void OnScroll (PointerEventData eventData)
        {
            binder.proxy.OnScroll(eventData);
        }
    }
}
