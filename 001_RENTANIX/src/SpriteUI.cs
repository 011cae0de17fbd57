/*
 * Renders one Sprite as a single textured quad on a uGUI canvas. The quad is fitted inside the
 * RectTransform with the sprite's aspect ratio kept and its padding honored. OnPopulateMesh builds
 * four vertices from GetDrawingDimensions and the sprite's UVs. UpdateMaterial binds the default
 * UI material with the sprite's texture, or with the white texture when no sprite is set.
 * raycastTarget always reads false, and OnEnable and parent or canvas changes remove the graphic
 * from GraphicRegistry for its canvas.
 */
using UnityEngine;
using UnityEngine.Sprites;
using UnityEngine.UI;

namespace RENTANIX
{
    /// <summary>
    /// Simple display of a generic sprite.
    /// </summary>

    public class SpriteUI : Graphic
    {
        [SerializeField] Sprite _sprite;
        /// <summary>
        /// Sprite used for rendering.
        /// </summary>

        public Sprite sprite
        {
            get
            {
                return _sprite;
            }
            set
            {
                // Assigning the same sprite does nothing; a new sprite marks layout, vertices and
                // material dirty so the quad is rebuilt.
                if (value == _sprite) return;
                _sprite = value;
                SetAllDirty();
            }
        }
        public override bool raycastTarget
        {
            get { return false; }
            // Every write stores false, so the flag cannot be switched on.
            set { base.raycastTarget = false; }
        }

        public override Texture mainTexture
        {
            get
            {
                if (sprite == null)
                {
                    return base.mainTexture;
                }
                return sprite.texture;
            }
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // Clearing first means a null sprite leaves an empty mesh.
            vh.Clear();
            if (_sprite != null)
            {
                var v = GetDrawingDimensions(true);
                // In both v and the UVs, x,y is the lower-left corner and z,w the upper-right, so
                // each vertex pairs with its matching UV corner.
                var _inner = DataUtility.GetInnerUV(sprite);
                var color32 = color;

                vh.AddVert(new Vector2(v.x, v.y), color32, new Vector2(_inner.x, _inner.y));
                vh.AddVert(new Vector2(v.x, v.w), color32, new Vector2(_inner.x, _inner.w));
                vh.AddVert(new Vector2(v.z, v.w), color32, new Vector2(_inner.z, _inner.w));
                vh.AddVert(new Vector2(v.z, v.y), color32, new Vector2(_inner.z, _inner.y));
                // Vertices run bottom-left, top-left, top-right, bottom-right; triangles 0-1-2 and
                // 2-3-0 cover the quad.
                vh.AddTriangle(0, 1, 2);
                vh.AddTriangle(2, 3, 0);
            }
        }

        protected override void UpdateMaterial()
        {
            if (!IsActive()) return;
            var cr = canvasRenderer;
            cr.materialCount = 1;
            cr.SetMaterial(Graphic.s_DefaultUI, 0);

            if (sprite != null)
            {
                cr.SetTexture(sprite.texture);
            }
            else
            {
                cr.SetTexture(Graphic.s_WhiteTexture);
            }
        }

        Vector4 GetDrawingDimensions(bool shouldPreserveAspect)
        {
            // Padding is the trimmed margin on the left, bottom, right and top of the sprite, in
            // pixels.
            var padding = _sprite == null ? Vector4.zero : DataUtility.GetPadding(_sprite);
            var size = _sprite == null ? Vector2.zero : new Vector2(_sprite.rect.width, _sprite.rect.height);
            
            var rect = GetPixelAdjustedRect();

            int spriteW = Mathf.RoundToInt(size.x);
            int spriteH = Mathf.RoundToInt(size.y);

            // The drawn region as fractions of the sprite size, e.g. a 100x50 sprite with 10 px
            // left padding gives v.x = 0.1.
            var v = new Vector4(
                    padding.x / spriteW,
                    padding.y / spriteH,
                    (spriteW - padding.z) / spriteW,
                    (spriteH - padding.w) / spriteH);

            // Shrinks one axis to the sprite's ratio and shifts it by the pivot. A 200x100 rect
            // (ratio 2) with a 100x100 sprite gets width 100, and x moves by (200 - 100) *
            // pivot.x, which is 50 for a centered pivot.
            if (shouldPreserveAspect && size.sqrMagnitude > 0.0f)
            {
                var spriteRatio = size.x / size.y;
                var rectRatio = rect.width / rect.height;

                if (spriteRatio > rectRatio)
                {
                    var _old = rect.height;
                    rect.height = rect.width * (1.0f / spriteRatio);
                    rect.y += (_old - rect.height) * rectTransform.pivot.y;
                }
                else
                {
                    var _old = rect.width;
                    rect.width = rect.height * spriteRatio;
                    rect.x += (_old - rect.width) * rectTransform.pivot.x;
                }
            }

            // Turns the fractions into rect coordinates: the left, bottom, right and top of the
            // quad.
            v = new Vector4(
                 rect.x + rect.width * v.x,
                 rect.y + rect.height * v.y,
                 rect.x + rect.width * v.z,
                 rect.y + rect.height * v.w
                 );

            return v;
        }
        /// <summary>
        /// Sizes the rect to the sprite's pixel size. A stretched anchor axis is first collapsed to
        /// 0.5 so that sizeDelta equals the real size, and the saved local position is restored
        /// afterward so the graphic does not jump.
        /// </summary>
        public override void SetNativeSize()
        {
            if (_sprite != null)
            {
                Vector2 vector = new Vector2(_sprite.rect.width, _sprite.rect.height);
                var _pos = transform.localPosition;
                if (rectTransform.anchorMax.x != rectTransform.anchorMin.x && rectTransform.anchorMax.y != rectTransform.anchorMin.y)
                {
                    rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
                }
                else if (rectTransform.anchorMax.x != rectTransform.anchorMin.x)
                {
                    rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(0.5f, rectTransform.anchorMax.y);
                }
                else if (rectTransform.anchorMax.y != rectTransform.anchorMin.y)
                {
                    rectTransform.anchorMin = rectTransform.anchorMax = new Vector2(rectTransform.anchorMax.x, 0.5f);
                }
                rectTransform.sizeDelta = vector;
                transform.localPosition = _pos;
            }
        }

        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();
            // Runs after the base handler so the graphic ends up absent from GraphicRegistry for
            // its canvas, which the graphic raycaster reads to find targets.
            GraphicRegistry.UnregisterGraphicForCanvas(canvas, this);
        }
        protected override void OnCanvasHierarchyChanged()
        {
            base.OnCanvasHierarchyChanged();
            GraphicRegistry.UnregisterGraphicForCanvas(canvas, this);
        }
        protected override void OnEnable()
        {
             base.OnEnable();
            GraphicRegistry.UnregisterGraphicForCanvas(canvas, this);
        }
    }
}
