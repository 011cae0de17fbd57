/*
 * Forwards camera and renderer callbacks, which Unity calls by name, to the binder's script proxy.
 * Cull, pre-render, render-image and post-render come on a camera's object, and will-render comes
 * on a visible renderer. For OnRenderImage, the proxy must write the result into dest.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class RenderNotifier : EventNotifier
    {
        public void OnPreCull()
        {
            binder.proxy.OnPreCull();
        }

        public void OnPreRender()
        {
            binder.proxy.OnPreRender();
        }

        public void OnRenderImage (RenderTexture src, RenderTexture dest)
        {
            binder.proxy.OnRenderImage(src, dest);
        }

        public void OnWillRenderObject()
        {
            binder.proxy.OnWillRenderObject();
        }

        public void OnRenderObject()
        {
            binder.proxy.OnRenderObject();
        }

        public void OnPostRender()
        {
            binder.proxy.OnPostRender();
        }
    }
}
