/*
 * Replaces an Image's mesh with either a rectangle or a circular fan centred on CenterPoint, and
 * limits pointer hits to the same shape. ModifyMesh reads the sprite's inner UV range and, in play
 * mode, its padding. It then emits vertices whose UVs follow linearly from local position, so the
 * sprite stays aligned under the cut shape. IsRaycastLocationValid converts the screen point to
 * local space and passes it to Contains, which tests the rectangle half-extents or the circle
 * radius. The Image is cached in Awake, and ModifyMesh does nothing until then.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Sprites;

[RequireComponent(typeof(Image))]
public class CustomMask : BaseMeshEffect, ICanvasRaycastFilter
{
    #region UI变量
    /// <summary>
    /// Selects which shape ModifyMesh builds and Contains tests.
    /// </summary>
    public enum MaskType
    {
        Rect,
        Circle,
    }
    public MaskType CurMaskType;

    /// <summary>
    /// Half-extents of the rectangle: vertices sit at plus and minus MaskWidth and MaskHeight
    /// around CenterPoint, clamped to the image's half size.
    /// </summary>
    public float MaskWidth = 50;
    public float MaskHeight = 50;
    /// <summary>
    /// Local offset from the RectTransform origin, added to every generated vertex and used as the
    /// centre of hit tests.
    /// </summary>
    public Vector2 CenterPoint = Vector2.zero;

    public float CircleRadius = 30f;

    /// <summary>
    /// Number of outer vertices and triangles in the circle fan; for example, 4 gives a diamond.
    /// </summary>
    public int TriangleAmount = 30;
    public float CornersRadius = 20f;

    public int CornersVertexAmount = 5;
    #endregion

    #region 私有变量
    //UV相关
    protected Image image;
    private List<Vector2> polygonVertexList;

    /// <summary>
    /// Sprite padding per edge, which shrinks the rectangle's clamp limits; kept at zero outside
    /// play mode.
    /// </summary>
    private float offsetTop;
    private float offsetBottom;
    private float offsetLeft;
    private float offsetRight;

    /// <summary>
    /// Sprite inner UV bounds as (xMin, yMin, xMax, yMax), as returned by DataUtility.GetInnerUV.
    /// </summary>
    private Vector4 uv;
    private Vector4 uv_padding;

    #endregion

    #region 初始化
    private void Awake()
    {
        image = GetComponent<Image>();
        polygonVertexList = new List<Vector2>();
    }
    #endregion

    #region 渲染Mesh
    public override void ModifyMesh(VertexHelper vh)
    {
        if (image == null)
            return;
        // Discards the Image's own quads so only the shape built below is drawn.
        vh.Clear();
        float width = image.rectTransform.rect.width;//图片宽度
        float height = image.rectTransform.rect.height;//图片高度
        uv = image.overrideSprite != null ? DataUtility.GetInnerUV(image.overrideSprite) : Vector4.zero;
        // UV centre of the sprite; local position (0,0) maps here, which assumes the local origin
        // is the rect's centre.
        float centerX = (uv.x + uv.z) * .5f;
        float centerY = (uv.y + uv.w) * .5f;

        //计算比例（应使用float类型，不可int）
        float ratioX = (uv.z - uv.x) / width;
        // UV units per local unit: with UVs from 0 to 1 and a rect 100 wide, ratioX is 0.01, so x
        // = 50 maps to 0.5 + 0.5 = 1.
        float ratioY = (uv.w - uv.y) / height;

        // DataUtility.GetPadding returns (left, bottom, right, top); negative values are floored
        // to zero.
        if (Application.isPlaying)
        {
            uv_padding = image.overrideSprite != null ? DataUtility.GetPadding(image.overrideSprite) : Vector4.zero;
            offsetTop = Mathf.Max(0, uv_padding.w);
            offsetBottom = Mathf.Max(0, uv_padding.y);
            offsetLeft = Mathf.Max(0, uv_padding.x);
            offsetRight = Mathf.Max(0, uv_padding.z);
        }
        else
        {
            offsetTop = 0;
            offsetBottom = 0;
            offsetLeft = 0;
            offsetRight = 0;
        }

        UIVertex uIVertex;
        Vector2 tempVertexPos = Vector2.zero;
        switch (CurMaskType)
        {
            // Clamp example: for an image 200 wide, MaskWidth 150 gives a right edge at min(150,
            // 100 - offsetRight), while MaskWidth 50 gives 50.
            case MaskType.Rect:
                {
                    //右上顶点
                    tempVertexPos = new Vector2(Mathf.Min(MaskWidth, width * .5f - offsetRight), Mathf.Min(MaskHeight, height * .5f - offsetTop)) + CenterPoint;
                    uIVertex = new UIVertex();
                    uIVertex.color = image.color;
                    uIVertex.position = tempVertexPos;
                    uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                    uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                    vh.AddVert(uIVertex);

                    //左上顶点
                    tempVertexPos = new Vector2(Mathf.Max(-MaskWidth, -width * .5f + offsetLeft), Mathf.Min(MaskHeight, height * .5f - offsetTop)) + CenterPoint;
                    uIVertex = new UIVertex();
                    uIVertex.color = image.color;
                    uIVertex.position = tempVertexPos;
                    uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                    uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                    vh.AddVert(uIVertex);

                    //左下顶点
                    tempVertexPos = new Vector2(Mathf.Max(-MaskWidth, -width * .5f + offsetLeft), Mathf.Max(-MaskHeight, -height * .5f + offsetBottom)) + CenterPoint;
                    uIVertex = new UIVertex();
                    uIVertex.color = image.color;
                    uIVertex.position = tempVertexPos;
                    uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                    uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                    vh.AddVert(uIVertex);

                    //右下顶点
                    tempVertexPos = new Vector2(Mathf.Min(MaskWidth, width * .5f - offsetRight), Mathf.Max(-MaskHeight, -height * .5f + offsetBottom)) + CenterPoint;
                    uIVertex = new UIVertex();
                    uIVertex.color = image.color;
                    uIVertex.position = tempVertexPos;
                    uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                    uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                    vh.AddVert(uIVertex);

                    // Vertex order is 0 top-right, 1 top-left, 2 bottom-left, 3 bottom-right, and
                    // these two triangles cover the quad.
                    vh.AddTriangle(1, 0, 2);
                    vh.AddTriangle(3, 2, 0);
                    break;
                }
            case MaskType.Circle:
                {
                    float triangleRadian = 2 * Mathf.PI / (float)TriangleAmount;
                    float angle = 0f;
                    // tempVertexPos is still zero here, so the fan's centre vertex (index 0) lands
                    // on CenterPoint.
                    tempVertexPos += CenterPoint;
                    uIVertex = new UIVertex();
                    uIVertex.color = image.color;
                    uIVertex.position = tempVertexPos;
                    uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                    uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                    vh.AddVert(uIVertex);
                    // Outer vertices get indices 1 to TriangleAmount at angles of i times
                    // 2π/TriangleAmount, starting on the positive x axis; the radius is not
                    // clamped to the image.
                    for (int i = 0; i < TriangleAmount; i++)
                    {
                        float cosValue = Mathf.Cos(angle);
                        float sinValue = Mathf.Sin(angle);
                        tempVertexPos = new Vector2(CircleRadius * cosValue, CircleRadius * sinValue) + CenterPoint;
                        uIVertex = new UIVertex();
                        uIVertex.color = image.color;
                        uIVertex.position = tempVertexPos;
                        uIVertex.uv0.x = tempVertexPos.x * ratioX + centerX;
                        uIVertex.uv0.y = tempVertexPos.y * ratioY + centerY;
                        vh.AddVert(uIVertex);
                        angle += triangleRadian;
                    }
                    int index = 0;
                    // Joins each pair of neighbouring outer vertices with the centre, and the last
                    // triangle closes the fan from vertex TriangleAmount back to vertex 1. With 4
                    // this yields (2,1,0), (3,2,0), (4,3,0) and (4,0,1).
                    for (int i = 1; i < TriangleAmount; i++)
                    {
                        vh.AddTriangle(i + 1, i, 0);
                        index++;
                    }
                    vh.AddTriangle(TriangleAmount, 0, 1);
                    break;
                }
        }
    }
    #endregion

    #region ICanvasRaycastFilter接口函数

    public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        // Without a sprite, every point in the rect counts as a hit.
        if (image.overrideSprite == null)
            return true;
        //在矩形框空返回True
        Vector2 point;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(image.rectTransform, screenPoint, eventCamera, out point);
        return Contains(point);
    }

    //判断UI是否包含点击点(这个点是以UI空间的中心点为远点的)
    private bool Contains(Vector2 clickPoint)
    {
        // The point is in the RectTransform's local space, and both tests require it to be more
        // than 0.01 inside the edge, so points on the boundary miss.
        switch (CurMaskType)
        {
            case MaskType.Rect:
                //判断是否在矩形内部
                return MaskWidth - Mathf.Abs(clickPoint.x - CenterPoint.x) > 0.01f
                    && MaskHeight - Mathf.Abs(clickPoint.y - CenterPoint.y) > 0.01f;
            case MaskType.Circle:
                //判断是否在圆内
                return CircleRadius - Vector2.Distance(clickPoint, CenterPoint) > 0.01f;
            default:
                break;
        }
        return false;
    }

    //射线穿过此多边型的次数，属于奇数次就是true ，偶数次是false
    private void RayCrossing(Vector2 p, List<Vector2> vertices, ref int crossNumber)
    {
        // Even-odd count of crossings by a ray going right from p; the count is added to
        // crossNumber so a caller can sum over several polygons, and an odd total means inside.
        for (int i = 0, count = vertices.Count; i < count; i++)
        {
            Vector2 p1 = vertices[i];
            // Wraps to vertex 0 so the closing edge is tested. The half-open y test below counts a
            // vertex lying on the ray once and skips horizontal edges, so the x interpolation
            // never divides by zero.
            Vector2 p2 = vertices[(i + 1) % count];

            //交点为p1,p2的纵坐标不在p.y的两侧的话就会成立
            if (((p1.y <= p.y) && (p2.y > p.y)) || ((p1.y > p.y) && (p2.y <= p.y)))
            {
                // 求交点的X 坐标 --------------------------------------------------------------
                float x = p1.x + (p.y - p1.y) / (p2.y - p1.y) * (p2.x - p1.x);

                // 只统计p1p2与p向右射线的交点
                if (p.x < x)
                {
                    ++crossNumber;
                }
            }
        }
    }

    #endregion
}
