/*
 * Forwards UI move (axis) events from the EventSystem to the binder's script proxy.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins.ScriptBinding
{
    public class AxisEventNotifier : EventNotifier, IMoveHandler
    {
        public void OnMove (AxisEventData eventData)
        {
            binder.proxy.OnMove(eventData);
        }
    }
}
