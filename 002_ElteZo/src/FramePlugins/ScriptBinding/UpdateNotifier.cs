/*
 * Forwards Unity's per-frame Update to the binder's script proxy.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class UpdateNotifier : EventNotifier
    {
        protected void Update()
        {
            binder.proxy.Update();
        }
    }
}
