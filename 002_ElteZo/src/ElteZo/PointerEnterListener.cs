/*
 * Forwards every pointer-enter event on the object straight to the registered callbacks, with no
 * filtering.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class PointerEnterListener : PointerEventListener, IPointerEnterHandler
    {

        public void OnPointerEnter(PointerEventData eventData)
        {
            NotifyEventCBFunc(eventData);
        }
    }
}
