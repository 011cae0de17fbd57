/*
 * Turns a pointer hold on a UI element into press and release events. OnPointerDown records the
 * time. Update then fires ueOnPress on every frame once more than fInterval seconds have passed
 * while the pointer stays down; with bIsOnce it fires only once per hold. Releasing, or leaving
 * the element while held, clears the state and fires ueOnRelease. Disabling the component clears
 * the state without firing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;


///<summary>
///长按钮功能
///</summary>
public class ButtonHolder : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    //按住期间只触发一次
    public bool bIsOnce = false;

    public float fInterval = 0.1f; //按钮生效间隔

    public UnityEvent ueOnPress = new UnityEvent();
    public UnityEvent ueOnRelease = new UnityEvent();

    private float fRecordTime = 0;
    private bool bHasInvoked = false;
    private bool bIsPointerDown = false;
    void Update()
    {
        if (bIsOnce && bHasInvoked)
        {
            return;
        }
        // fRecordTime is not advanced after firing, so once the interval has passed, a repeating
        // hold invokes ueOnPress on every frame rather than once per interval.
        if (bIsPointerDown && ((Time.time - fRecordTime) > fInterval))
        {
            ueOnPress.Invoke();
            bHasInvoked = true;
        }
    }

    //当按钮被按下时
    public void OnPointerDown(PointerEventData eventData)
    {
        bIsPointerDown = true;
        fRecordTime = Time.time;
    }
    //当按钮被松开时
    public void OnPointerUp(PointerEventData eventData)
    {
        bIsPointerDown = false;
        bHasInvoked = false;

        ueOnRelease.Invoke();
    }
    //鼠标滑出按钮时
    public void OnPointerExit(PointerEventData eventData)
    {
        if (bIsPointerDown)
        {
            bIsPointerDown = false;
            bHasInvoked = false;
            ueOnRelease.Invoke();
        }
    }
    void OnDisable()
    {
        bIsPointerDown = false;
        bHasInvoked = false;
    }
}
