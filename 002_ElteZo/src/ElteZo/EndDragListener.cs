/*
 * Forwards Unity's end-drag pointer event data to the base class's NotifyEventCBFunc.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class EndDragListener : PointerEventListener, IEndDragHandler
    {
        public void OnEndDrag(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }
    }
}
