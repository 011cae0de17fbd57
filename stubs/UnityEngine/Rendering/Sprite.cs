// Stand-in for UnityEngine's Sprite (no Unity here, nothing is drawn): a rectangle of a texture with
// a pivot; its bounds, vertices and uv are those of the full-rect quad, in units of pixelsPerUnit.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Sprite() { }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        /// <summary>In pixels from the rect's lower left corner, as in Unity.</summary>
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        /// <summary>Left, bottom, right, top, in pixels.</summary>
        public Vector4 border { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f, 0, Vector4.zero);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return Create(texture, rect, pivot, pixelsPerUnit, 0, Vector4.zero);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, Vector4 border)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            s.pixelsPerUnit = pixelsPerUnit;
            s.border = border;
            s.name = texture != null ? texture.name : "";
            return s;
        }

        public Bounds bounds
        {
            get
            {
                Vector2 size = new Vector2(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit);
                Vector2 center = new Vector2((rect.width * 0.5f - pivot.x) / pixelsPerUnit, (rect.height * 0.5f - pivot.y) / pixelsPerUnit);
                return new Bounds(center, size);
            }
        }

        /// <summary>Quad corners relative to the pivot: top left, top right, bottom left, bottom right.</summary>
        public Vector2[] vertices
        {
            get
            {
                float l = -pivot.x / pixelsPerUnit, b = -pivot.y / pixelsPerUnit;
                float r = l + rect.width / pixelsPerUnit, t = b + rect.height / pixelsPerUnit;
                return new[] { new Vector2(l, t), new Vector2(r, t), new Vector2(l, b), new Vector2(r, b) };
            }
        }

        public Vector2[] uv
        {
            get
            {
                float w = texture != null && texture.width > 0 ? texture.width : 1f, h = texture != null && texture.height > 0 ? texture.height : 1f;
                float l = rect.xMin / w, r = rect.xMax / w, b = rect.yMin / h, t = rect.yMax / h;
                return new[] { new Vector2(l, t), new Vector2(r, t), new Vector2(l, b), new Vector2(r, b) };
            }
        }

        public ushort[] triangles { get { return new ushort[] { 0, 1, 2, 2, 1, 3 }; } }
    }
}
