// Stand-in for Unity's uGUI Image and RawImage (no Unity here, nothing is drawn): they keep their
// sprite or texture, build a quad for it, report the sprite's size to the layout system and answer
// raycasts over their rect.
using UnityEngine.Sprites;

namespace UnityEngine.UI
{
    public class Image : MaskableGraphic, ILayoutElement, ICanvasRaycastFilter
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }
        public enum Origin180 { Bottom, Left, Top, Right }
        public enum Origin360 { Bottom, Right, Top, Left }

        [SerializeField] private Sprite m_Sprite;
        [System.NonSerialized] private Sprite m_OverrideSprite;
        [SerializeField] private Type m_Type = Type.Simple;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value) return;
                m_Sprite = value;
                SetAllDirty();
            }
        }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set
            {
                if (m_OverrideSprite == value) return;
                m_OverrideSprite = value;
                SetAllDirty();
            }
        }

        public Type type
        {
            get { return m_Type; }
            set { if (m_Type != value) { m_Type = value; SetVerticesDirty(); } }
        }

        public override Texture mainTexture
        {
            get
            {
                var s = overrideSprite;
                if (s == null)
                {
                    if (material != null && material.mainTexture != null) return material.mainTexture;
                    return base.mainTexture;
                }
                return s.texture;
            }
        }

        // Sprite pixels per canvas unit.
        public float pixelsPerUnit
        {
            get
            {
                float spritePpu = overrideSprite != null ? overrideSprite.pixelsPerUnit : 100f;
                float refPpu = canvas != null ? canvas.referencePixelsPerUnit : 100f;
                return spritePpu / refPpu;
            }
        }

        public override void SetNativeSize()
        {
            var s = overrideSprite;
            if (s == null) return;
            var size = new Vector2(s.rect.width / pixelsPerUnit, s.rect.height / pixelsPerUnit);
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = size;
            SetAllDirty();
        }

        // One quad over the rect with the sprite's UVs (every image type is drawn as a simple quad).
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            var s = overrideSprite;
            if (s == null)
            {
                base.OnPopulateMesh(vh);
                return;
            }
            var r = GetPixelAdjustedRect();
            var uv = DataUtility.GetOuterUV(s);
            var c = (Color32)color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(uv.x, uv.y));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(uv.x, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(uv.z, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(uv.z, uv.y));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        public virtual float preferredWidth
        {
            get
            {
                var s = overrideSprite;
                if (s == null) return 0;
                if (type == Type.Sliced || type == Type.Tiled) return (s.border.x + s.border.z) / pixelsPerUnit;
                return s.rect.width / pixelsPerUnit;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                var s = overrideSprite;
                if (s == null) return 0;
                if (type == Type.Sliced || type == Type.Tiled) return (s.border.y + s.border.w) / pixelsPerUnit;
                return s.rect.height / pixelsPerUnit;
            }
        }

        // No alpha hit test threshold is set, so every point of the rect counts.
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            return true;
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;
        [SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture
        {
            get { return m_Texture; }
            set
            {
                if (m_Texture == value) return;
                m_Texture = value;
                SetVerticesDirty();
                SetMaterialDirty();
            }
        }

        public Rect uvRect
        {
            get { return m_UVRect; }
            set
            {
                if (m_UVRect == value) return;
                m_UVRect = value;
                SetVerticesDirty();
            }
        }

        public override Texture mainTexture
        {
            get
            {
                if (m_Texture == null)
                {
                    if (material != null && material.mainTexture != null) return material.mainTexture;
                    return base.mainTexture;
                }
                return m_Texture;
            }
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // Unity's RawImage adds vertices only when mainTexture is not null, and it multiplies
            // the UVs by the texture's width times its texelSize. This stub always builds the quad
            // and uses uvRect as it stands.
            var r = GetPixelAdjustedRect();
            var c = (Color32)color;
            var u = m_UVRect;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(u.xMin, u.yMin));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(u.xMin, u.yMax));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(u.xMax, u.yMax));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(u.xMax, u.yMin));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }
    }
}
