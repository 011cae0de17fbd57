/*
 * Forwards UI layout and canvas messages to the binder's script proxy. Unity finds these methods
 * by name, so they fire even though they are protected; for example,
 * OnRectTransformDimensionsChange fires after the RectTransform is resized.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class UIBehaviourNotifier : EventNotifier
    {
        protected void OnCanvasGroupChanged()
        {
            binder.proxy.OnCanvasGroupChanged();
        }

        protected void OnCanvasHierarchyChanged()
        {
            binder.proxy.OnCanvasHierarchyChanged();
        }

        protected void OnDidApplyAnimationProperties()
        {
            binder.proxy.OnDidApplyAnimationProperties();
        }

        protected void OnRectTransformDimensionsChange()
        {
            binder.proxy.OnRectTransformDimensionsChange();
        }
    	
    }
}
