/*
 * Three small components that turn Unity's pointer click, down and up events into parameterless
 * UEvent invocations. Each has a static Get that passes the GameObject to
 * RENTANIXTool.GetComponent for its own type. Each handler ignores the PointerEventData and only
 * invokes its event.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
namespace RENTANIX
{
    /// <summary>
    /// 简单的点击事件
    /// </summary>
    public class ClickEventTrigger : MonoBehaviour, IPointerClickHandler
    {
        public UEvent onClick = new UEvent();
        static public ClickEventTrigger Get(GameObject go)
        {
            return RENTANIXTool.GetComponent<ClickEventTrigger>(go);
        }
        /// <summary>
        /// Listeners receive no pointer data, so a listener that needs position or button
        /// information must use another handler.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            onClick.Invoke();
        }
    }
    /// <summary>
    /// 简单的按下事件
    /// </summary>
    public class PointDownEventTrigger : MonoBehaviour, IPointerDownHandler
    {
        public UEvent onPointDown = new UEvent();
        static public PointDownEventTrigger Get(GameObject go)
        {
            return RENTANIXTool.GetComponent<PointDownEventTrigger>(go);
        }
        public void OnPointerDown(PointerEventData eventData)
        {
            onPointDown.Invoke();
        }
    }
    /// <summary>
    /// 简单的弹起事件
    /// </summary>
    public class PointUpEventTrigger : MonoBehaviour, IPointerUpHandler
    {
        public UEvent onPointUp = new UEvent();

        static public PointUpEventTrigger Get(GameObject go)
        {
            return RENTANIXTool.GetComponent<PointUpEventTrigger>(go);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            onPointUp.Invoke();
        }
    }
}
