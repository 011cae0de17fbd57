/*
 * Mesh effect that tints a UI graphic's vertices with a vertical gradient, bottomColor at the
 * lowest vertex and topColor at the highest. The property setters mark the graphic's vertices
 * dirty, so the mesh is rebuilt with the new colors.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FramePlugins
{

    public class Gradient : BaseMeshEffect
    {
        [SerializeField]
        public Color32 topColor = Color.white;
        [SerializeField]
        public Color32 bottomColor = Color.black;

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
            if (count > 0)
            {
                // One pass finds the lowest and highest y across the whole vertex stream, not per
                // quad. As a result, a text's gradient spans the full block.
                var low = vertexList[0].position.y;
                var high = vertexList[0].position.y;
                for (int i = 1; i < count; ++i)
                {
                    var y = vertexList[i].position.y;
                    if (y > high)
                        high = y;
                    else if (y < low)
                        low = y;
                }

                float dy = high - low;
                for (int i = 0; i < count; ++i)
                {
                    UIVertex vt = vertexList[i];
                    // Each vertex takes its color from its height: with low 0 and high 40, a
                    // vertex at y 10 gets a color 25% of the way from bottomColor to topColor.
                    vt.color = Color32.Lerp(bottomColor, topColor, (vt.position.y - low) / dy);
                    vertexList[i] = vt;
                }
                vh.AddUIVertexTriangleStream(vertexList);
            }
        }
    }
}
