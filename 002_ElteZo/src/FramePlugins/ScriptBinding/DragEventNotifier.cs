/*
 * Forwards the five drag-and-drop events from the EventSystem to the binder's script proxy
 * unchanged. For one drag, potential drag comes on press, then begin drag, then drag on each move.
 * On release, drop goes to the object under the pointer before end drag goes to the dragged
 * object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins.ScriptBinding
{
    public class DragEventNotifier : EventNotifier, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IDropHandler, IEndDragHandler
    {
        public void OnInitializePotentialDrag (PointerEventData eventData)
        {
            binder.proxy.OnInitializePotentialDrag(eventData);
        }

        public void OnBeginDrag (PointerEventData eventData)
        {
            binder.proxy.OnBeginDrag(eventData);
        }

        public void OnDrag (PointerEventData eventData)
        {
            binder.proxy.OnDrag(eventData);
        }

        public void OnDrop (PointerEventData eventData)
        {
            binder.proxy.OnDrop(eventData);
        }

        public void OnEndDrag (PointerEventData eventData)
        {
            binder.proxy.OnEndDrag(eventData);
        }
    }
}
