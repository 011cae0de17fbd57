/*
 * Caches the event camera from the base raycaster once it is non-null, so later changes to the
 * canvas camera are not picked up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RENTANIX
{
    public class GraphicRaycasterEx : GraphicRaycaster
    {
        Camera _eventCamera = null;
        public override Camera eventCamera
        {
            get
            {
                if (_eventCamera == null)
                {
                    _eventCamera = base.eventCamera;
                }
                return _eventCamera;
            }
        }
    }
}
