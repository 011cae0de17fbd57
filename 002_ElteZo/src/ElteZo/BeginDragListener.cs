/*
 * Forwards Unity's begin-drag pointer event data to the base class's NotifyEventCBFunc.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class BeginDragListener : PointerEventListener, IBeginDragHandler
    {
        public void OnBeginDrag(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }
    }
}
