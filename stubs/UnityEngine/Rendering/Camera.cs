// Stand-in for UnityEngine's Camera (no Unity here, nothing is drawn): keeps the camera's settings and
// does the real projection math between world, viewport and screen from its transform and lens.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Every constructed Camera joins one static list, which main and allCameras filter for live
    /// cameras. Viewport coordinates map 0..1 across the lens's half extents at depth z. Screen
    /// coordinates map across pixelRect, which is rect scaled by the target texture's size, or by
    /// the screen's when there is no target. The Screen and World conversions chain these two
    /// steps.
    /// </summary>
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public enum FieldOfViewAxis { Vertical, Horizontal }
        public enum GateFitMode { None, Vertical, Horizontal, Fill, Overscan }
        public enum MonoOrStereoscopicEye { Left, Right, Mono }
        public enum StereoscopicEye { Left, Right }
        public delegate void CameraCallback(Camera cam);

        public struct GateFitParameters
        {
            public GateFitParameters(GateFitMode mode, float aspect) { this.mode = mode; this.aspect = aspect; }
            public GateFitMode mode { get; set; }
            public float aspect { get; set; }
        }

        static readonly List<Camera> s_all = new List<Camera>();

        public Camera() { s_all.Add(this); }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture { get; set; }
        public bool allowHDR { get; set; } = true;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        /// <summary>How many times Render was called (the stand-in draws no pixels but clears the target).</summary>
        public int renderCount { get; private set; }

        float? _aspect;
        public float aspect
        {
            get { return _aspect ?? (pixelHeight > 0 ? pixelWidth / pixelHeight : 1f); }
            set { _aspect = value; }
        }
        public void ResetAspect() { _aspect = null; }

        float targetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        float targetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public Rect pixelRect
        {
            get { Rect r = rect; return new Rect(r.x * targetWidth, r.y * targetHeight, r.width * targetWidth, r.height * targetHeight); }
            set { rect = new Rect(value.x / targetWidth, value.y / targetHeight, value.width / targetWidth, value.height / targetHeight); }
        }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }

        static bool Live(Camera c) { return c != null && c.enabled && c.gameObject.activeInHierarchy; }

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in s_all)
                    if (Live(c) && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        /// <summary>The camera rendering now (set during Render), else null.</summary>
        public static Camera current { get; private set; }

        public static Camera[] allCameras
        {
            get
            {
                s_all.RemoveAll(c => (object)c == null || c == null);
                return s_all.FindAll(Live).ToArray();
            }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public void CopyFrom(Camera other)
        {
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
            targetTexture = other.targetTexture; allowHDR = other.allowHDR; rect = other.rect; _aspect = other._aspect;
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }

        /// <summary>No scene is drawn: the target is cleared to the background colour as the clear flags say.</summary>
        public void Render()
        {
            Camera prev = current;
            current = this;
            renderCount++;
            // Skybox also fills the target with backgroundColor here, unlike Unity, which draws
            // the sky in that case.
            if (targetTexture != null && (clearFlags == CameraClearFlags.SolidColor || clearFlags == CameraClearFlags.Skybox))
                targetTexture.Fill(backgroundColor);
            current = prev;
        }

        // Half extents of the view at distance z (camera space, +z forward).
        void HalfExtents(float z, out float hw, out float hh)
        {
            hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            hw = hh * aspect;
        }

        /// <summary>World to camera space (OpenGL convention: the camera looks down -z).</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        /// <summary>The OpenGL-style projection of the lens (perspective or orthographic).</summary>
        public Matrix4x4 projectionMatrix
        {
            get
            {
                float n = nearClipPlane, f = farClipPlane;
                Matrix4x4 m = Matrix4x4.zero;
                if (orthographic)
                {
                    m.m00 = 1f / (orthographicSize * aspect); m.m11 = 1f / orthographicSize;
                    m.m22 = -2f / (f - n); m.m23 = -(f + n) / (f - n); m.m33 = 1f;
                }
                else
                {
                    float c = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                    m.m00 = c / aspect; m.m11 = c;
                    m.m22 = -(f + n) / (f - n); m.m23 = -2f * f * n / (f - n); m.m32 = -1f;
                }
                return m;
            }
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float hw, hh;
            HalfExtents(v.z, out hw, out hh);
            Vector3 local = new Vector3((v.x * 2f - 1f) * hw, (v.y * 2f - 1f) * hh, v.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float hw, hh;
            HalfExtents(local.z, out hw, out hh);
            if (hh == 0f || hw == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / hw * 0.5f + 0.5f, local.y / hh * 0.5f + 0.5f, local.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 v)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            Rect p = pixelRect;
            return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w) { return ViewportToScreenPoint(WorldToViewportPoint(w)); }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }

        public Ray ScreenPointToRay(Vector3 s)
        {
            Vector3 v = ScreenToViewportPoint(s);
            Vector3 origin = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            if (orthographic) return new Ray(origin, transform.rotation * Vector3.forward);
            return new Ray(origin, ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane + 1f)) - origin);
        }
    }
}
