/*
 * Moves the four corners of a UI graphic's quad by separate offsets, so the graphic can be drawn
 * as a skewed or trapezoid shape. ModifyMesh adds lbTrans, ltTrans, rtTrans and rbTrans to
 * vertices 0, 1, 2 and 3 in that order. This only matches the field names if vertex 0 is
 * bottom-left, 1 top-left, 2 top-right and 3 bottom-right.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    public class UIDeformImage : BaseMeshEffect
    {
        public Vector2 ltTrans = new Vector2();
        public Vector2 rtTrans = new Vector2();
        public Vector2 lbTrans = new Vector2();
        public Vector2 rbTrans = new Vector2();

        public void Start()
        {
            Diagnostic.Log( " PolygonImage On Start" );
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            // Logs any count other than four; with fewer than four vertices there is no quad to
            // shift, so it returns.
            if (vh.currentVertCount != 4)
            {
                Diagnostic.Log( " PolygonImage  vh.currentVertCount != 4 ,={0} ",vh.currentVertCount);
                if (vh.currentVertCount < 4)
                    return;
            }
            // More than four vertices are not rejected; only the first four move. Each sum is a
            // Vector2, so every moved vertex is written back with z set to 0.
            UIVertex vert = new UIVertex();
            vh.PopulateUIVertex(ref vert, 0);
            vert.position = (Vector2)vert.position + lbTrans;
            vh.SetUIVertex(vert, 0);
            vh.PopulateUIVertex(ref vert, 1);
            vert.position = (Vector2)vert.position + ltTrans;
            vh.SetUIVertex(vert, 1);
            vh.PopulateUIVertex(ref vert, 2);
            vert.position = (Vector2)vert.position + rtTrans;
            vh.SetUIVertex(vert, 2);
            vh.PopulateUIVertex(ref vert, 3);
            vert.position = (Vector2)vert.position + rbTrans;
            vh.SetUIVertex(vert, 3);
        }
    }
}
