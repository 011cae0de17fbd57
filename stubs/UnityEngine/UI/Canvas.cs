// Stand-in for Unity's Canvas, CanvasGroup, CanvasRenderer, CanvasScaler and RectTransformUtility
// (no Unity here, nothing is drawn). A screen-space canvas drives its root RectTransform from the
// screen size and the scaler, so screen points map to canvas space with real math; the UI frame pass
// (layout, then graphics) runs from Engine.onUpdate.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        internal static readonly List<Canvas> s_Canvases = new List<Canvas>();

        private int m_SortingOrder;
        private float m_ScaleFactor = 1f;

        public Canvas()
        {
            s_Canvases.Add(this);
            UIFrame.Schedule();
        }

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingLayerID { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;

        public string sortingLayerName
        {
            get { return SortingLayer.IDToName(sortingLayerID); }
            set { sortingLayerID = SortingLayer.NameToID(value); }
        }

        // A nested canvas that does not override sorting draws in its parent canvas's order.
        public int sortingOrder
        {
            get
            {
                if (isRootCanvas || overrideSorting) return m_SortingOrder;
                var parent = ParentCanvas();
                return parent != null ? parent.sortingOrder : m_SortingOrder;
            }
            set { m_SortingOrder = value; }
        }

        public float scaleFactor
        {
            get { return isRootCanvas ? m_ScaleFactor : rootCanvas.scaleFactor; }
            set { m_ScaleFactor = Mathf.Max(0.01f, value); }
        }

        public bool isRootCanvas
        {
            get { return ParentCanvas() == null; }
        }

        public Canvas rootCanvas
        {
            get
            {
                var c = this;
                for (var p = ParentCanvas(); p != null; p = p.ParentCanvas()) c = p;
                return c;
            }
        }

        // The screen-space rectangle that the canvas covers, in pixels.
        public Rect pixelRect
        {
            get
            {
                var root = rootCanvas;
                if (root.renderMode != RenderMode.WorldSpace)
                {
                    if (root.renderMode == RenderMode.ScreenSpaceCamera && root.worldCamera != null)
                        return root.worldCamera.pixelRect;
                    return new Rect(0, 0, Screen.width, Screen.height);
                }
                var rt = transform as RectTransform;
                var corners = new Vector3[4];
                rt.GetWorldCorners(corners);
                var cam = root.worldCamera;
                Vector2 a = RectTransformUtility.WorldToScreenPoint(cam, corners[0]);
                Vector2 b = RectTransformUtility.WorldToScreenPoint(cam, corners[2]);
                return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
            }
        }

        internal Canvas ParentCanvas()
        {
            var t = transform;
            if (t == null) return null;
            for (var p = t.parent; p != null; p = p.parent)
            {
                var c = p.GetComponent<Canvas>();
                if (c != null && c.isActiveAndEnabled) return c;
            }
            return null;
        }

        // Places a screen-space root canvas: its size is the screen divided by the scale factor, and
        // one canvas unit covers scaleFactor pixels (overlay) or the camera's view at planeDistance.
        internal void UpdateRootRect()
        {
            if (!isRootCanvas || renderMode == RenderMode.WorldSpace) return;
            var scaler = GetComponent<CanvasScaler>();
            if (scaler != null && scaler.isActiveAndEnabled) scaler.Handle();
            var rt = transform as RectTransform;
            if (rt == null) return;
            float w = Screen.width, h = Screen.height;
            var size = new Vector2(w / m_ScaleFactor, h / m_ScaleFactor);
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            if (rt.sizeDelta != size) rt.sizeDelta = size;
            var cam = renderMode == RenderMode.ScreenSpaceCamera ? worldCamera : null;
            if (cam == null)
            {
                rt.rotation = Quaternion.identity;
                rt.position = new Vector3(w * 0.5f, h * 0.5f, 0f);
                SetLossyScale(rt, m_ScaleFactor);
            }
            else
            {
                var ct = cam.transform;
                rt.rotation = ct.rotation;
                rt.position = ct.position + ct.forward * planeDistance;
                float worldHeight = cam.orthographic
                    ? 2f * cam.orthographicSize
                    : 2f * planeDistance * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
                SetLossyScale(rt, worldHeight / size.y);
            }
        }

        private static void SetLossyScale(Transform t, float s)
        {
            var ps = t.parent == null ? Vector3.one : t.parent.lossyScale;
            var v = new Vector3(ps.x == 0 ? s : s / ps.x, ps.y == 0 ? s : s / ps.y, ps.z == 0 ? s : s / ps.z);
            if (t.localScale != v) t.localScale = v;
        }

        // Runs the pending layout and graphic rebuilds now.
        public static void ForceUpdateCanvases()
        {
            UIFrame.Run();
        }
    }

    public sealed class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        private float m_Alpha = 1f;
        private bool m_Interactable = true;
        private bool m_BlocksRaycasts = true;

        public float alpha
        {
            get { return m_Alpha; }
            set { if (m_Alpha != value) { m_Alpha = Mathf.Clamp01(value); Changed(); } }
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set { if (m_Interactable != value) { m_Interactable = value; Changed(); } }
        }

        public bool blocksRaycasts
        {
            get { return m_BlocksRaycasts; }
            set { if (m_BlocksRaycasts != value) { m_BlocksRaycasts = value; Changed(); } }
        }

        public bool ignoreParentGroups { get; set; }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return blocksRaycasts;
        }

        private void Changed()
        {
            if (gameObject == null) return;
            foreach (var b in GetComponentsInChildren<UIBehaviour>(true))
                b.SendCanvasGroupChanged();
        }
    }

    // Holds what a graphic hands over for drawing; nothing is drawn.
    public sealed class CanvasRenderer : Component
    {
        private Material[] m_Materials = new Material[0];
        private Color m_Color = Color.white;

        public Mesh mesh { get; private set; }
        public Texture texture { get; private set; }

        public int materialCount
        {
            get { return m_Materials.Length; }
            set { System.Array.Resize(ref m_Materials, Mathf.Max(0, value)); }
        }

        public void SetMaterial(Material material, int index)
        {
            if (index >= m_Materials.Length) materialCount = index + 1;
            m_Materials[index] = material;
        }

        public void SetTexture(Texture texture) { this.texture = texture; }
        public void SetMesh(Mesh mesh) { this.mesh = mesh; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        public float GetAlpha() { return m_Color.a; }
    }

    public static class RectTransformUtility
    {
        // The ray from a screen point: along +z for a screen-space overlay (no camera), else the camera's.
        private static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            var ray = ScreenPointToRay(cam, screenPoint);
            var normal = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, normal);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, normal) / denom;
            if (t < 0f) return false;
            worldPoint = ray.origin + ray.direction * t;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            return RectangleContainsScreenPoint(rect, screenPoint, null);
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local)) return false;
            return rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null) return new Vector2(worldPoint.x, worldPoint.y);
            var p = cam.WorldToScreenPoint(worldPoint);
            return new Vector2(p.x, p.y);
        }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }

        public ScaleMode uiScaleMode { get; set; } = ScaleMode.ConstantPixelSize;
        public float scaleFactor { get; set; } = 1f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public ScreenMatchMode screenMatchMode { get; set; } = ScreenMatchMode.MatchWidthOrHeight;
        public float matchWidthOrHeight { get; set; }

        // Sets the canvas scale factor from the screen size (the physical-size mode is taken as 1).
        internal void Handle()
        {
            var canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas) return;
            float s = 1f;
            if (uiScaleMode == ScaleMode.ConstantPixelSize)
                s = scaleFactor;
            else if (uiScaleMode == ScaleMode.ScaleWithScreenSize && referenceResolution.x > 0 && referenceResolution.y > 0)
            {
                float rw = Screen.width / referenceResolution.x, rh = Screen.height / referenceResolution.y;
                switch (screenMatchMode)
                {
                    case ScreenMatchMode.MatchWidthOrHeight:
                        float lw = Mathf.Log(rw, 2), lh = Mathf.Log(rh, 2);
                        s = Mathf.Pow(2, Mathf.Lerp(lw, lh, matchWidthOrHeight));
                        break;
                    case ScreenMatchMode.Expand:
                        s = Mathf.Min(rw, rh);
                        break;
                    case ScreenMatchMode.Shrink:
                        s = Mathf.Max(rw, rh);
                        break;
                }
            }
            // Only the canvas scale factor is set here; Unity's CanvasScaler also sets the
            // canvas's referencePixelsPerUnit, which this stub leaves unchanged.
            canvas.scaleFactor = s;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            UIFrame.Schedule();
        }
    }

    // The UI frame pass: each frame with a live canvas, screen-space canvases are placed, pending
    // layouts are rebuilt, then dirty graphics are rebuilt (as Unity does before rendering canvases).
    internal static class UIFrame
    {
        private static bool s_Running;

        internal static void Schedule()
        {
            Engine.onUpdate -= OnFrame;
            Engine.onUpdate += OnFrame;
        }

        private static void OnFrame()
        {
            Engine.onUpdate -= OnFrame;
            Run();
            Canvas.s_Canvases.RemoveAll(c => c == null);
            if (Canvas.s_Canvases.Count > 0) Schedule();
        }

        internal static void Run()
        {
            if (s_Running) return;
            s_Running = true;
            try
            {
                foreach (var c in Canvas.s_Canvases.ToArray())
                    if (c != null && c.isActiveAndEnabled) c.UpdateRootRect();
                LayoutRebuilder.RebuildPending();
                GraphicRebuild.RebuildPending();
            }
            finally
            {
                s_Running = false;
            }
        }
    }
}
