// Stand-in for Unity's uGUI Graphic, MaskableGraphic, GraphicRegistry, VertexHelper, UIVertex,
// BaseMeshEffect, Shadow and Outline, and UnityEngine.Sprites.DataUtility (no Unity here, nothing is
// drawn). Dirty graphics rebuild their mesh (OnPopulateMesh, then the mesh modifiers) in the UI frame
// pass and hand it to their CanvasRenderer; raycasts test the RectTransform and the raycast filters.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// This stub's vertex holds only position, colour and uv0, while Unity's UIVertex also carries
    /// a normal, a tangent and more UV channels, so meshes built here have none of those.
    /// </summary>
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;

        public static UIVertex simpleVert = new UIVertex
        {
            position = Vector3.zero,
            color = new Color32(255, 255, 255, 255),
            uv0 = Vector2.zero
        };
    }
}

namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
        // The UV rectangle of the sprite inside its borders: (xMin, yMin, xMax, yMax).
        public static Vector4 GetInnerUV(Sprite sprite)
        {
            var tex = sprite.texture;
            if (tex == null || tex.width == 0 || tex.height == 0) return new Vector4(0, 0, 1, 1);
            var r = sprite.textureRect;
            var b = sprite.border;
            return new Vector4((r.x + b.x) / tex.width, (r.y + b.y) / tex.height,
                (r.xMax - b.z) / tex.width, (r.yMax - b.w) / tex.height);
        }

        public static Vector4 GetOuterUV(Sprite sprite)
        {
            var tex = sprite.texture;
            if (tex == null || tex.width == 0 || tex.height == 0) return new Vector4(0, 0, 1, 1);
            var r = sprite.textureRect;
            return new Vector4(r.x / tex.width, r.y / tex.height, r.xMax / tex.width, r.yMax / tex.height);
        }

        // Sprites here are never tightly packed, so the texture rect is the whole sprite rect.
        public static Vector4 GetPadding(Sprite sprite)
        {
            var r = sprite.rect;
            var t = sprite.textureRect;
            return new Vector4(t.x - r.x, t.y - r.y, r.xMax - t.xMax, r.yMax - t.yMax);
        }
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }

        // Starts from the mesh's vertices, colours, UVs and triangles.
        public VertexHelper(Mesh m)
        {
            var pos = m.vertices;
            var col = m.colors;
            var uv = m.uv;
            for (int i = 0; i < pos.Length; i++)
            {
                var v = UIVertex.simpleVert;
                v.position = pos[i];
                if (i < col.Length) v.color = col[i];
                if (i < uv.Length) v.uv0 = uv[i];
                m_Verts.Add(v);
            }
            m_Indices.AddRange(m.triangles);
        }

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear()
        {
            m_Verts.Clear();
            m_Indices.Clear();
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            var v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            v.uv0 = uv0;
            m_Verts.Add(v);
        }

        public void AddVert(UIVertex v) { m_Verts.Add(v); }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            int start = currentVertCount;
            if (verts != null) m_Verts.AddRange(verts);
            if (indices != null) foreach (var i in indices) m_Indices.Add(start + i);
        }

        // Appends the stream, three vertices per triangle.
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            if (verts == null) return;
            int start = currentVertCount;
            m_Verts.AddRange(verts);
            for (int i = 0; i + 2 < verts.Count; i += 3) AddTriangle(start + i, start + i + 1, start + i + 2);
        }

        // The triangles as a stream, three vertices each.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (var i in m_Indices) stream.Add(m_Verts[i]);
        }

        /// <summary>
        /// This stub checks no vertex limit, unlike Unity, whose FillMesh throws once the helper
        /// holds 65000 or more vertices.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            var pos = new Vector3[m_Verts.Count];
            var uv = new Vector2[m_Verts.Count];
            var col = new Color[m_Verts.Count];
            for (int i = 0; i < m_Verts.Count; i++)
            {
                pos[i] = m_Verts[i].position;
                uv[i] = m_Verts[i].uv0;
                col[i] = m_Verts[i].color;
            }
            mesh.vertices = pos;
            mesh.uv = uv;
            mesh.colors = col;
            mesh.triangles = m_Indices.ToArray();
        }
    }

    public interface IMeshModifier
    {
        void ModifyMesh(VertexHelper verts);
    }

    public static class GraphicRegistry
    {
        private static readonly List<Graphic> s_Graphics = new List<Graphic>();

        // An enabled graphic is listed even before it has a canvas: the canvas is looked up when asked.
        internal static void Add(Graphic graphic)
        {
            if (!s_Graphics.Contains(graphic)) s_Graphics.Add(graphic);
        }

        /// <summary>
        /// The canvas argument is ignored here and the graphic leaves the single shared list, while
        /// Unity removes it only from the list kept for that canvas.
        /// </summary>
        public static void UnregisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            s_Graphics.Remove(graphic);
        }

        // The registered graphics whose nearest canvas is c, in registration order.
        public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas)
        {
            s_Graphics.RemoveAll(g => g == null);
            var list = new List<Graphic>();
            foreach (var g in s_Graphics)
                if (g.canvas == canvas) list.Add(g);
            return list;
        }
    }

    // Graphics whose mesh or material waits for the UI frame pass.
    internal static class GraphicRebuild
    {
        private static readonly List<Graphic> s_Dirty = new List<Graphic>();

        internal static void Register(Graphic g)
        {
            if (!s_Dirty.Contains(g)) s_Dirty.Add(g);
            UIFrame.Schedule();
        }

        internal static void RebuildPending()
        {
            var list = s_Dirty.ToArray();
            s_Dirty.Clear();
            foreach (var g in list)
            {
                if (g == null || !g.IsActive()) continue;
                try { g.Rebuild(); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        protected static Material s_DefaultUI;
        protected static Texture2D s_WhiteTexture;

        [SerializeField] protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;

        [System.NonSerialized] private RectTransform m_RectTransform;
        [System.NonSerialized] private CanvasRenderer m_CanvasRenderer;
        [System.NonSerialized] private bool m_VertsDirty;
        [System.NonSerialized] private bool m_MaterialDirty;
        [System.NonSerialized] private Mesh m_Mesh;

        /// <summary>
        /// Nothing in this stub reads this flag, while in Unity it makes UpdateGeometry take the
        /// older mesh generation path.
        /// </summary>
        protected bool useLegacyMeshGeneration { get; set; }

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (s_DefaultUI == null) s_DefaultUI = new Material(Shader.Find("UI/Default"));
                return s_DefaultUI;
            }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color == value) return;
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material == value) return;
                m_Material = value;
                SetMaterialDirty();
            }
        }

        public virtual Texture mainTexture
        {
            get
            {
                if (s_WhiteTexture == null)
                {
                    s_WhiteTexture = new Texture2D(4, 4);
                    var px = new Color32[16];
                    for (int i = 0; i < px.Length; i++) px[i] = new Color32(255, 255, 255, 255);
                    s_WhiteTexture.SetPixels32(px);
                    s_WhiteTexture.Apply();
                }
                return s_WhiteTexture;
            }
        }

        public RectTransform rectTransform
        {
            get
            {
                if (m_RectTransform == null) m_RectTransform = GetComponent<RectTransform>();
                return m_RectTransform;
            }
        }

        // The nearest active and enabled canvas at or above this object.
        public Canvas canvas
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                {
                    var c = t.GetComponent<Canvas>();
                    if (c != null && c.isActiveAndEnabled) return c;
                }
                return null;
            }
        }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null)
                {
                    m_CanvasRenderer = GetComponent<CanvasRenderer>();
                    if (m_CanvasRenderer == null) m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return m_CanvasRenderer;
            }
        }

        // Draw order inside the root canvas: the position of this graphic in a depth-first walk of
        // the canvas hierarchy (later draws on top); -1 when not under an active canvas.
        public int depth
        {
            get
            {
                var c = canvas;
                if (c == null || !IsActive()) return -1;
                int d;
                return ComputeDepths(c.rootCanvas.transform).TryGetValue(this, out d) ? d : -1;
            }
        }

        internal static Dictionary<Graphic, int> ComputeDepths(Transform root)
        {
            var depths = new Dictionary<Graphic, int>();
            Walk(root, depths);
            return depths;
        }

        private static void Walk(Transform t, Dictionary<Graphic, int> depths)
        {
            if (!t.gameObject.activeInHierarchy) return;
            var g = t.GetComponent<Graphic>();
            if (g != null && g.IsActive()) depths[g] = depths.Count;
            for (int i = 0; i < t.childCount; i++) Walk(t.GetChild(i), depths);
        }

        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty()
        {
            if (!IsActive()) return;
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }

        public virtual void SetVerticesDirty()
        {
            if (!IsActive()) return;
            m_VertsDirty = true;
            GraphicRebuild.Register(this);
        }

        public virtual void SetMaterialDirty()
        {
            if (!IsActive()) return;
            m_MaterialDirty = true;
            GraphicRebuild.Register(this);
        }

        public virtual void Rebuild()
        {
            if (m_VertsDirty)
            {
                m_VertsDirty = false;
                UpdateGeometry();
            }
            if (m_MaterialDirty)
            {
                m_MaterialDirty = false;
                UpdateMaterial();
            }
        }

        protected virtual void UpdateGeometry()
        {
            var vh = new VertexHelper();
            if (rectTransform != null && rectTransform.rect.width >= 0 && rectTransform.rect.height >= 0)
                OnPopulateMesh(vh);
            foreach (var m in GetComponents<IMeshModifier>())
            {
                var b = m as Behaviour;
                if (b == null || b.isActiveAndEnabled) m.ModifyMesh(vh);
            }
            if (m_Mesh == null) m_Mesh = new Mesh();
            vh.FillMesh(m_Mesh);
            canvasRenderer.SetMesh(m_Mesh);
        }

        /// <summary>
        /// The raw material goes to the renderer here, while Unity passes materialForRendering,
        /// which first runs the object's IMaterialModifier components such as masks.
        /// </summary>
        protected virtual void UpdateMaterial()
        {
            if (!IsActive()) return;
            canvasRenderer.materialCount = 1;
            canvasRenderer.SetMaterial(material, 0);
            canvasRenderer.SetTexture(mainTexture);
        }

        // A quad over the rect in the graphic's colour.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            var r = GetPixelAdjustedRect();
            var c = (Color32)color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        /// <summary>
        /// This stub always returns the plain rect, while Unity snaps it to whole pixels when a
        /// screen-space canvas is pixel perfect.
        /// </summary>
        public Rect GetPixelAdjustedRect()
        {
            return rectTransform.rect;
        }

        public virtual void SetNativeSize() { }

        // False when a raycast filter on this object or a parent (up to a canvas that overrides
        // sorting) rejects the point; a CanvasGroup that ignores parent groups ends the group checks.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            bool ignoreParentGroups = false;
            for (var t = transform; t != null; t = t.parent)
            {
                bool continueTraversal = true;
                foreach (var comp in t.GetComponents<Component>())
                {
                    var c = comp as Canvas;
                    if (c != null && c.overrideSorting) continueTraversal = false;
                    var filter = comp as ICanvasRaycastFilter;
                    if (filter == null) continue;
                    var b = comp as Behaviour;
                    if (b != null && !b.isActiveAndEnabled) continue;
                    var group = comp as CanvasGroup;
                    if (group != null)
                    {
                        if (ignoreParentGroups) continue;
                        if (group.ignoreParentGroups) ignoreParentGroups = true;
                    }
                    if (!filter.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
                if (!continueTraversal) break;
            }
            return true;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            GraphicRegistry.Add(this);
            SetAllDirty();
        }

        /// <summary>
        /// The CanvasRenderer is not cleared here, unlike Unity, which clears it on disable, so the
        /// last mesh and material stay set on it.
        /// </summary>
        protected override void OnDisable()
        {
            GraphicRegistry.UnregisterGraphicForCanvas(canvas, this);
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetVerticesDirty();
        }

        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();
            if (!IsActive()) return;
            GraphicRegistry.Add(this);
            SetAllDirty();
        }

        protected override void OnCanvasHierarchyChanged()
        {
            base.OnCanvasHierarchyChanged();
            if (!IsActive()) return;
            GraphicRegistry.Add(this);
        }
    }

    /// <summary>
    /// This class is empty in this stub, while Unity's MaskableGraphic adds the maskable flag,
    /// stencil masking, RectMask2D clipping and cull callbacks.
    /// </summary>
    public abstract class MaskableGraphic : Graphic
    {
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        [System.NonSerialized] private Graphic m_Graphic;

        protected Graphic graphic
        {
            get
            {
                if (m_Graphic == null) m_Graphic = GetComponent<Graphic>();
                return m_Graphic;
            }
        }

        protected override void OnEnable()
        {
            if (graphic != null) graphic.SetVerticesDirty();
        }

        protected override void OnDisable()
        {
            if (graphic != null) graphic.SetVerticesDirty();
        }

        public abstract void ModifyMesh(VertexHelper vh);

        public virtual void ModifyMesh(Mesh mesh)
        {
            var vh = new VertexHelper(mesh);
            ModifyMesh(vh);
            vh.FillMesh(mesh);
        }
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);
        [SerializeField] private bool m_UseGraphicAlpha = true;

        public Color effectColor
        {
            get { return m_EffectColor; }
            set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); }
        }

        public Vector2 effectDistance
        {
            get { return m_EffectDistance; }
            // This stub stores the value unclamped, while Unity's setter limits each axis to the
            // range -600 to 600 and skips the dirty call when the value is unchanged.
            set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); }
        }

        public bool useGraphicAlpha
        {
            get { return m_UseGraphicAlpha; }
            set { m_UseGraphicAlpha = value; if (graphic != null) graphic.SetVerticesDirty(); }
        }

        // Inserts an offset copy of [start, end) in the shadow colour before the originals.
        protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            for (int i = start; i < end; ++i)
            {
                var vt = verts[i];
                verts.Add(vt);
                var v = vt.position;
                v.x += x;
                v.y += y;
                vt.position = v;
                var c = color;
                if (m_UseGraphicAlpha) c.a = (byte)((c.a * verts[i].color.a) / 255);
                vt.color = c;
                verts[i] = vt;
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            ApplyShadow(verts, effectColor, 0, verts.Count, effectDistance.x, effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }

    public class Outline : Shadow
    {
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int n = verts.Count;
            var d = effectDistance;
            ApplyShadow(verts, effectColor, 0, verts.Count, d.x, d.y);
            ApplyShadow(verts, effectColor, n, verts.Count, d.x, -d.y);
            ApplyShadow(verts, effectColor, n * 2, verts.Count, -d.x, d.y);
            ApplyShadow(verts, effectColor, n * 3, verts.Count, -d.x, -d.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }
}
