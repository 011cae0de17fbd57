/*
 * Mesh effect that gives each quad of a UI graphic, such as text glyphs, three color bands. It
 * splits every six-vertex group into two halves at the midpoints of two opposite edges, then
 * colors the outer corners topColor or bottomColor and the split line centerColor. The setters
 * mark vertices dirty so the mesh is rebuilt.
 */
namespace FramePlugins
{
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GradientText3Colors : BaseMeshEffect
{
    [SerializeField]
    public Color32 topColor = new Color(160 / 255f, 150 / 255f, 120 / 255f);
    [SerializeField]
    public Color32 centerColor = new Color(120f / 255, 90f / 255, 55f / 255);
    [SerializeField]
    public Color32 bottomColor = new Color(50 / 255f, 50 / 255f, 50 / 255f);

    public Color32 TopColor
    {
        set
        {
            topColor = value;
            if (graphic != null)
            {
                graphic.SetVerticesDirty();
            }
        }
        get
        {
            return topColor;
        }
    }

    public Color32 CenterColor
    {
        set
        {
            centerColor = value;
            if (graphic != null)
            {
                graphic.SetVerticesDirty();
            }
        }
        get
        {
            return centerColor;
        }
    }

    public Color32 BottomColor
    {
        set
        {
            bottomColor = value;
            if (graphic != null)
            {
                graphic.SetVerticesDirty();
            }
        }
        get
        {
            return bottomColor;
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive()) return;

        List<UIVertex> vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);
        var count = vertexList.Count;

        //每一个Text都是由6个顶点组成，挨着着的3个为一组要求颜色一致
        for (int i = 0; i < count; i++)
        {
            if (i % 6 == 5)
            {
                List<UIVertex> tempList = new List<UIVertex>();
                tempList.Add(vertexList[i - 5]);
                tempList.Add(vertexList[i - 4]);

                // Both new points start as copies of the group's first vertex, keeping its other
                // attributes. tempPointer1 takes the midpoint position and uv0 of group slots 4
                // and 5, and tempPointer2 takes the midpoint of slots 1 and 2.
                var tempPointer1 = vertexList[i - 5];
                tempPointer1.position = (vertexList[i - 1].position + vertexList[i].position) / 2;
                tempPointer1.uv0 = (vertexList[i - 1].uv0 + vertexList[i].uv0) / 2;

                var tempPointer2 = vertexList[i - 5];
                tempPointer2.position = (vertexList[i - 3].position + vertexList[i - 4].position) / 2;
                tempPointer2.uv0 = (vertexList[i - 3].uv0 + vertexList[i - 4].uv0) / 2;

                // The six vertices become twelve: slot0, slot1, P2, P2, P1, slot0 for one half,
                // then P1, P2, slot3, slot3, slot4, P1 for the other.
                tempList.Add(tempPointer2);
                tempList.Add(tempPointer2);

                tempList.Add(tempPointer1);

                tempList.Add(vertexList[i - 5]);

                tempList.Add(tempPointer1);
                tempList.Add(tempPointer2);

                tempList.Add(vertexList[i - 2]);
                tempList.Add(vertexList[i - 2]);
                tempList.Add(vertexList[i - 1]);
                tempList.Add(tempPointer1);

                vertexList.RemoveRange(i - 5, 6);
                vertexList.InsertRange(i - 5, tempList);

                // This skips the six inserted vertices, and the loop's i++ then moves to the next
                // group. That group's last vertex again falls on i%6==5: the first group ends at 5
                // and becomes 0-11, and the next is checked at 17.
                i += 6;
                count = vertexList.Count;
            }
        }

        count = vertexList.Count;

        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                UIVertex vt = vertexList[i];
                // Within each block of twelve, indices 0, 1 and 5 are the first half's original
                // corners, 8, 9 and 10 are the second half's corners, and the rest are midpoints.
                if (i % 12 == 0 || i % 12 == 5 || i % 12 == 1)
                {
                    vt.color = topColor;
                }
                else if (i % 12 == 8 || i % 12 == 9 || i % 12 == 10)
                {
                    vt.color = bottomColor;
                }
                else
                {
                    vt.color = centerColor;
                }
                vertexList[i] = vt;
            }
        }
        vh.AddUIVertexTriangleStream(vertexList);
    }
}
}
