/*
 * Forwards the EventSystem's select, deselect, update-selected, submit and cancel events to the
 * binder's script proxy. Each event's data passes through unchanged, so the script side sees the
 * same BaseEventData object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins.ScriptBinding
{
    public class BaseEventNotifier : EventNotifier, ICancelHandler, IDeselectHandler, ISelectHandler, ISubmitHandler, IUpdateSelectedHandler
    {
        public void OnCancel (BaseEventData eventData)
        {
            binder.proxy.OnCancel(eventData);
        }

        public void OnDeselect (BaseEventData eventData)
        {
            binder.proxy.OnDeselect(eventData);
        }

        public void OnSelect (BaseEventData eventData)
        {
            binder.proxy.OnSelect(eventData);
        }

        public void OnSubmit (BaseEventData eventData)
        {
            binder.proxy.OnSubmit(eventData);
        }

        public void OnUpdateSelected (BaseEventData eventData)
        {
            binder.proxy.OnUpdateSelected(eventData);
        }
    }
}
