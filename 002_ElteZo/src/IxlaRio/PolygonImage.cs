/*
 * Mesh effect that replaces a simple Image's quad with the sprite's own polygon mesh, so only the
 * sprite's outline is drawn. It reads the quad's corners, rescales each sprite vertex from the
 * sprite bounds into that rectangle, and keeps the sprite's UVs and triangle indices.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace IxlaRio
{
    [AddComponentMenu("UI/Effects/PolygonImage", 16)]
    [RequireComponent(typeof(Image))]
    public class PolygonImage : BaseMeshEffect
    {
        public override void ModifyMesh(VertexHelper vh)
        {
            Image image = GetComponent<Image>();
            // Only the Simple type yields one plain quad. Other types, and a mesh without four
            // vertices, log an error and leave the mesh unchanged.
            if (image.type != Image.Type.Simple)
            {
                Debug.LogError(" PolygonImage  != Image.Type.Simple");
                return;
            }

            Sprite sprite = image.overrideSprite;
            if (sprite == null)
            {
                return;
            }

            if (vh.currentVertCount != 4)
            {
                Debug.LogError(" PolygonImage  vh.currentVertCount != 4");
                return;
            }

            UIVertex vertex = default(UIVertex);
            // In a simple image's quad, vertex 0 is the bottom-left corner and vertex 2 the
            // top-right.
            vh.PopulateUIVertex(ref vertex, 0);
            Vector2 bottomLeft = vertex.position;
            vh.PopulateUIVertex(ref vertex, 2);
            Vector2 topRight = vertex.position;

            int count = sprite.vertices.Length;
            List<UIVertex> vertices = new List<UIVertex>(count);
            Vector2 center = sprite.bounds.center;
            Vector2 invSize = new Vector2(1f / sprite.bounds.size.x, 1f / sprite.bounds.size.y);
            for (int i = 0; i < count; i++)
            {
                vertex = default(UIVertex);
                // Normalises the vertex to 0..1 across the sprite bounds. With center (0,0) and
                // size (2,2), x = 1 gives 1 and lands on topRight.x, while x = -1 gives 0 and
                // lands on bottomLeft.x.
                float x = (sprite.vertices[i].x - center.x) * invSize.x + 0.5f;
                float y = (sprite.vertices[i].y - center.y) * invSize.y + 0.5f;
                vertex.position = new Vector2(Mathf.Lerp(bottomLeft.x, topRight.x, x), Mathf.Lerp(bottomLeft.y, topRight.y, y));
                vertex.color = image.color;
                vertex.uv0 = sprite.uv[i];
                vertices.Add(vertex);
            }

            count = sprite.triangles.Length;
            List<int> triangles = new List<int>(count);
            for (int i = 0; i < count; i++)
            {
                triangles.Add(sprite.triangles[i]);
            }

            // Removes the quad before adding the polygon, whose indices refer to the new vertex
            // list.
            vh.Clear();
            vh.AddUIVertexStream(vertices, triangles);
        }
    }
}
