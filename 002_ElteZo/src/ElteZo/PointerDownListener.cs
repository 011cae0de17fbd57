/*
 * Forwards every pointer-down event on the object straight to the registered callbacks, with no
 * filtering.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class PointerDownListener : PointerEventListener, IPointerDownHandler
    {

        public void OnPointerDown(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }
    }
}
