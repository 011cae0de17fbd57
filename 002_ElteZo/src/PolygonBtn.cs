/*
 * Makes a Button accept clicks only inside a polygon while mEnable is on. Start copies the
 * PolygonCollider2D's points and disables the collider, so _Contains tests the shape in code. A
 * click outside is handed by PassEvent to the first other raycast hit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

[RequireComponent(typeof(PolygonCollider2D))]
public class PolygonBtn : Button
{
    /// <summary>
    /// The camera found by this name maps clicks into world space; Camera.main is the fallback.
    /// </summary>
    public const string CAM_NAME = "uiCamera";
    private Vector2[] mVertexs;

    /// <summary>
    /// Off by default, so the button behaves as a plain Button until this is turned on.
    /// </summary>
    public bool mEnable = false;



    protected override void Start()
    {
        base.Start();
        var poly = GetComponent<PolygonCollider2D>();
        if (poly != null)
        {
            mVertexs = poly.points;
            // The points are in the collider's local space, which is why the click is converted to
            // local space before testing.
            poly.enabled = false;
        }
    }

    public void SetPolyEnable(bool bEnable)
    {
        mEnable = bEnable;

        if (!bEnable)
        { 
            mVertexs = null;
        }
        else if (mVertexs == null)
        {
            var poly = GetComponent<PolygonCollider2D>();
            if (poly != null)
            {
                mVertexs = poly.points;
            }
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (!mEnable)
        {
            base.OnPointerClick(eventData);
            return;
        }

        var camGo = GameObject.Find(CAM_NAME);
        var cam = camGo != null ? camGo.GetComponent<Camera>() : null;
        if (cam == null)
        {
            cam = Camera.main;
        }

        var pos = eventData.position;
        var worldPos = cam.ScreenToWorldPoint(pos);
        worldPos.z = transform.position.z;
        // 获取点击位置本地坐标，此时z是0
        var localPos = transform.InverseTransformPoint(worldPos);
        if (_Contains(mVertexs, localPos))
        {
            base.OnPointerClick(eventData);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.pointerClickHandler,true);
        }
    }

    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function, bool isCLick = false)
        where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        GameObject current = data.pointerCurrentRaycast.gameObject;
        for (int i = 0; i < results.Count; i++)
        {
            if (current != results[i].gameObject)
            {
               if (results[i].gameObject.transform.parent == null)
               {
                    break;
               }

               // A bg_building hit whose parent has a Button and an inactive btn_lock child fires
               // that parent's onClick directly instead of receiving the event.
               if(results[i].gameObject.transform.name == "bg_building" 
                    && results[i].gameObject.transform.parent.GetComponent<Button>() != null
                    &&  !results[i].gameObject.transform.parent.Find("btn_lock").gameObject.activeSelf){
                    results[i].gameObject.transform.parent.GetComponent<Button>().onClick.Invoke();
                    return;
               }

                ExecuteEvents.Execute(results[i].gameObject, data, function);
                
                return;
            }
        }
    }

    /// <summary>
    /// Even-odd test: counts edges crossed by a ray running right from the point. Example: square
    /// (0,0),(2,0),(2,2),(0,2) and point (1,1): edges at x 2 and x 0 span y 1, only x 2 lies right
    /// of 1, count 1, inside.
    /// </summary>
    private static bool _Contains(Vector2[] pVertexs, Vector2 pPoint)
    {
        var pointCountInside = 0;

        var len = pVertexs.Length;
        for (int i = 0; i < len; i++)
        {
            var v0 = pVertexs[i];
            var v1 = i == len - 1 ? pVertexs[0] : pVertexs[i + 1];

            // The half-open condition skips horizontal edges, so v1.y - v0.y is never zero in the
            // division.
            if (v0.y <= pPoint.y && v1.y > pPoint.y ||
                v0.y > pPoint.y && v1.y <= pPoint.y)
                if (pPoint.x < v0.x + (pPoint.y - v0.y) / (v1.y - v0.y) * (v1.x - v0.x))
                    pointCountInside++;
        }

        return (pointCountInside & 1) == 1;
    }
}
