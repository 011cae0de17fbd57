/*
 * Forwards every pointer-up event on the object straight to the registered callbacks, with no
 * filtering.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class PointerUpListener : PointerEventListener, IPointerUpHandler
    {
        public void OnPointerUp(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }

    }
}
