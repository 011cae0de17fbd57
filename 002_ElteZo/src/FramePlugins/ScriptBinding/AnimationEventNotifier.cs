/*
 * Forwards animation events carrying an int or a string to the binder's script proxy. Unity calls
 * these methods by name from animation clip events.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class AnimationEventNotifier : EventNotifier
    {
        public void OnKeyFrameI(int p)
        {
            binder.proxy.OnKeyFrameI(p);
        }

        public void OnKeyFrameS(string p1)
        {
            binder.proxy.OnKeyFrameS(p1);
        }
    }
}
