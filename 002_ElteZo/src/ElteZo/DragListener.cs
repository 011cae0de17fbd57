/*
 * Forwards each Unity drag pointer event's data to the base class's NotifyEventCBFunc.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class DragListener : PointerEventListener, IDragHandler
    {
        public void OnDrag(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }

    }
}
