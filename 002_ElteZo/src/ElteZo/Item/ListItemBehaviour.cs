using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo.Item
{
    /// <summary>
    /// Put on a list item that takes drags itself (a button, a toggle): it hands the drag on to the
    /// list's ScrollRect, so dragging on the item still scrolls the list.
    /// </summary>
    public class ListItemBehaviour : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public ScrollRect ScrollRect { get; set; }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (ScrollRect != null)
            {
                ScrollRect.OnBeginDrag(eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (ScrollRect != null)
            {
                ScrollRect.OnDrag(eventData);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (ScrollRect != null)
            {
                ScrollRect.OnEndDrag(eventData);
            }
        }
    }
}
