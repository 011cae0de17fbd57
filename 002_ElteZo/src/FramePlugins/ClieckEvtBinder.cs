/*
 * Runs the binder's command handlers when a pointer click reaches this object through Unity's
 * EventSystem.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace FramePlugins
{
    [AddComponentMenu("FennoDor/Databinding/ClieckEvtBinder")]
    public class ClieckEvtBinder : CammandBinder, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            Execute();
        }
    }

}
