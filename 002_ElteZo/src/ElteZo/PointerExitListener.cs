/*
 * Forwards every pointer-exit event on the object straight to the registered callbacks, with no
 * filtering.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class PointerExitListener : PointerEventListener, IPointerExitHandler
    {

        public void OnPointerExit(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }
    }
}
