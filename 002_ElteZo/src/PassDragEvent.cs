/*
 * Forwards every drag event it receives to the ScrollRect in mScrollView, so dragging this object
 * scrolls that view. mIsDragging is true from begin-drag until end-drag, and IsDragging reports
 * it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PassDragEvent : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IDragHandler
{
    //滚动
    public ScrollRect mScrollView;

    public bool mIsDragging;

    public void OnDrag(PointerEventData eventData)
    {
        mScrollView.OnDrag(eventData);
    }

    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        mScrollView.OnInitializePotentialDrag(eventData);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        mIsDragging = true;
        mScrollView.OnBeginDrag(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mIsDragging = false;
        mScrollView.OnEndDrag(eventData);
    }

    public bool IsDragging()
    {
        return mIsDragging;
    }
}
