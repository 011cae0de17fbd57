/*
 * Gives a UI element a larger hit area by adding a child GameObject with a RectTransform and a
 * NonDrawingGraphic whose rect reaches past this element's edges. The child is built later through
 * the system manager's expensive-task queue, not directly in Start.
 */
namespace FramePlugins
{
using System;
using UnityEngine;

public class ClickArea : MonoBehaviour
{
    //通过设置此参数，增大或缩小ContentBackGround的长宽，就能够增大或减小背面按钮的响应范围
    public int EdgeWith = 20;
    public int EdgeHeight = 10;
    public static Type[] typeArr = { typeof(RectTransform), typeof(NonDrawingGraphic) };
    public void Start()
    {
        ElteZo.SystemManager.GetInstance().PostExpensiveTask(this, "ClickArea.CreateNonDrawingGraphic", () =>
            {
                CreateNonDrawingGraphic();
            }, 100);
    }

    void CreateNonDrawingGraphic()
    {
        var go = new GameObject("ClickArea", typeArr);
        RectTransform goTrans = (RectTransform)go.transform;
        goTrans.SetParent(gameObject.transform);
        // As the first sibling it draws before, and so sits behind, the other children.
        goTrans.SetAsFirstSibling();
        goTrans.AnchorToCorners();
        // Both offsets are measured from the anchors: EdgeWith pushes the left and right edges
        // outward, and EdgeHeight pushes the bottom and top edges outward.
        goTrans.offsetMin = new Vector2(-EdgeWith, -EdgeHeight);
        goTrans.offsetMax = new Vector2(EdgeWith, EdgeHeight);
    }
}
}
