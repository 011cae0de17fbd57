/*
 * Receives pointer and drag events on a UI element and either hands them to callbacks set from
 * outside or forwards them to an object beneath it. Each handler other than OnDrag calls its own
 * callback when one is set, and only otherwise calls PassEvent. PassEvent raycasts again at the
 * pointer and delivers to the first hit not named as the mask or target image, or to the object
 * given to SetDragGo. The click callback doubles as a switch: while it is set and no drag object
 * is, PassEvent delivers nothing, so drags are swallowed too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
public class CustomPassEvent : MonoBehaviour,
                        IPointerClickHandler,
                        IPointerDownHandler,
                        IPointerUpHandler,
                        IBeginDragHandler,
                        IDragHandler,
                        IEndDragHandler
{
    private const string STR_MASK = "img_guidemask";
    /// <summary>
    /// Hits named this or STR_MASK are stepped over, so the event lands on whatever lies under
    /// them.
    /// </summary>
    private const string STR_TARGET = "img_target";
    private const string STR_CHECKSKIP = "btn_checkskip";
    /// <summary>
    /// When set, a forwarded event goes here instead of to the hit under the pointer, but only
    /// after some hit passes the name filter.
    /// </summary>
    private GameObject mDragGo;
    /// <summary>
    /// Takes no event data. While non-null it also stops PassEvent from delivering to hit objects.
    /// </summary>
    public System.Action mClickCb;
    public System.Action<PointerEventData> m_onPointerDownCb;
    public System.Action<PointerEventData> m_onPointerUpCb;
    public System.Action<PointerEventData> m_onBeginDragCb;
    public System.Action<PointerEventData> m_onEndDragCb;
    
    public void SetClickCb(System.Action cb)
    {
        mClickCb = cb;
    }
    public void SetDragGo(GameObject go)
    {
        mDragGo = go;
    }
    public void SetPointerDownCb(System.Action<PointerEventData> cb)
    {
        m_onPointerDownCb = cb;
    }
    public void SetPointerUpCb(System.Action<PointerEventData> cb)
    {
        m_onPointerUpCb = cb;
    }
    public void SetBeginDragCb(System.Action<PointerEventData> cb)
    {
        m_onBeginDragCb = cb;
    }
    public void SetEndDragCb(System.Action<PointerEventData> cb)
    {
        m_onEndDragCb = cb;
    }

    public void OnDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.dragHandler);
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (m_onBeginDragCb != null)
        {
            m_onBeginDragCb(eventData);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.beginDragHandler);
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_onEndDragCb != null)
        {
            m_onEndDragCb(eventData);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.endDragHandler);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (m_onPointerDownCb != null)
        {
            m_onPointerDownCb(eventData);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.pointerDownHandler);
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (m_onPointerUpCb != null)
        {
            m_onPointerUpCb(eventData);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.pointerUpHandler);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(mClickCb != null)
        {
            mClickCb();
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.pointerClickHandler,true);
        }
    }

    /// <summary>
    /// RaycastAll returns every hit under data.position in sorted order; at most one event is sent,
    /// and if every hit is filtered out nothing receives it.
    /// </summary>
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function,bool isCLick = false)
        where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        GameObject current = data.pointerCurrentRaycast.gameObject;
        for (int i = 0; i < results.Count; i++)
        {
            string strName = results[i].gameObject.name;
            // Example: hits img_target, img_guidemask, btn_ok send the event to btn_ok; a lone
            // img_target hit sends it nowhere.
            if(strName != STR_TARGET && strName != STR_MASK){
                if(mDragGo != null){
                    ExecuteEvents.Execute(mDragGo, data, function);
                }
                else if (mClickCb == null)
                {
                    ExecuteEvents.Execute(results[i].gameObject, data, function);
                }
                break;
            }
        }
        
    }
}
