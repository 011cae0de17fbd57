/*
 * Replaces a simple Image's quad with the sprite's own mesh, so the image is drawn from the
 * sprite's vertices and triangles instead of a rectangle. Each sprite vertex is mapped from the
 * sprite bounds onto the rectangle between quad corners 0 and 2. The sprite's UVs and triangles
 * and the image colour are kept.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    public class UIPolygonImage : BaseMeshEffect
    {
        public void Start()
        {
            Diagnostic.Log( " PolygonImage On Start" );
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            Image img = GetComponent<Image>();
            if (img.type != Image.Type.Simple)
            {
                Diagnostic.Log(" PolygonImage  != Image.Type.Simple" );
                return;
            }
            Sprite sprite = img.overrideSprite;
            // A sprite with 6 triangle indices is a plain two-triangle quad, which the default
            // mesh already draws.
            if (sprite == null || sprite.triangles.Length == 6)
            {
                Diagnostic.Log( " PolygonImage  only 2 triangles" );
                return;
            }
            // A different count is only logged; corners 0 and 2 are read anyway.
            if (vh.currentVertCount != 4)
            {
                Diagnostic.Log( " PolygonImage  vh.currentVertCount != 4 ,={0} ",vh.currentVertCount);
            }

            Diagnostic.Log( " PolygonImage   ModifyMesh(VertexHelper vh)" );

            UIVertex origin = new UIVertex();
            vh.PopulateUIVertex(ref origin, 0);
            Vector2 leftBottomPos = origin.position;
            vh.PopulateUIVertex(ref origin, 2);
            Vector2 topRightPos =  origin.position;

            int length = sprite.vertices.Length;
            List<UIVertex> vertex = new List<UIVertex>(length);
            Vector2 center = sprite.bounds.center;
            // For example, with a bounds centre of 0 and size 2, a vertex at x = 0.5 gives normalX
            // 0.75, three quarters of the way from the left corner.
            Vector2 ratio = new Vector2( 1 / sprite.bounds.size.x , 1/ sprite.bounds.size.y);
            for (int i = 0; i < length; i++)
            {
                UIVertex uiVertex = new UIVertex();

                float normalX = (sprite.vertices[i].x - center.x) * ratio.x + 0.5f;
                float normalY = (sprite.vertices[i].y - center.y) * ratio.y + 0.5f;

                uiVertex.position = new Vector2(
                     Mathf.Lerp( leftBottomPos.x ,topRightPos.x , normalX) , 
                     Mathf.Lerp( leftBottomPos.y ,topRightPos.y , normalY) );
                // Using img.color replaces any per-vertex colour set before this effect.
                uiVertex.color = img.color;
                uiVertex.uv0 = sprite.uv[i];
                

                vertex.Add(uiVertex);
            }


            length = sprite.triangles.Length;
            List<int> triangle = new List<int>(length);
            for (int i = 0; i < length; i++)
            {
                triangle.Add(sprite.triangles[i]);
            }

            // Clearing first drops the original quad, so only the sprite mesh is drawn.
            vh.Clear();
            vh.AddUIVertexStream(vertex, triangle);

        }
    }
}
