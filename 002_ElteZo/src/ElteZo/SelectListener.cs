/*
 * Passes selection events to the registered callbacks; it loops directly because NotifyEventCBFunc
 * accepts only PointerEventData, not BaseEventData.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElteZo
{
    public class SelectListener : PointerEventListener, ISelectHandler
    {        
        public void OnSelect(BaseEventData eventData)
        {
            for (int i = 0; i < _eventFuncs.Count; i++)
            {
                _eventFuncs[i](gameObject, eventData);
            }
        }
    }
}
