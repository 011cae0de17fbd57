/*
 * Runs the bound command each time the EventSystem reports a pointer click on this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins
{
    [AddComponentMenu("FramePlugins/Databinding/ClieckEvtBinder")]
    public class YMClickEvtBinder : YMCammandBinder, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            Execute();
        }
    }
}
