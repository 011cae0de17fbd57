/*
 * Receives state enter and exit calls from AnimatorEventDispatcher and passes them on unchanged to
 * its binder's script proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class AnimatorEventNotifiler : EventNotifier
    {
        public void OnAnimatorStateEnter(AnimatorEventDispatcher dispatcher, int stateHash, float length)
        {
            binder.proxy.OnAnimatorStateEnter(dispatcher, stateHash, length);
        }

        public void OnAnimatorStateExit(AnimatorEventDispatcher dispatcher, int stateHash)
        {
            binder.proxy.OnAnimatorStateExit(dispatcher, stateHash);
        }
    }
}
