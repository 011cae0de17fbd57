// Stand-in for UnityEngine's physics (no Unity here, no physics engine): colliders keep their shape;
// Physics.Raycast tests the ray against every enabled BoxCollider's box (rotated and scaled with its
// transform); PolygonCollider2D.OverlapPoint is a real point-in-polygon test.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        Vector3 _direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; _direction = direction.normalized; }
        public Vector3 origin { get; set; }
        public Vector3 direction { get { return _direction; } set { _direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return origin + _direction * distance; }
        public override string ToString() { return "Origin: " + origin + ", Dir: " + _direction; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();
        public Collider() { all.Add(this); }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>World-space box around the collider (zero size at the transform for a shapeless one).</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        /// <summary>
        /// Every collider that is not a BoxCollider reports no hit from this base method, so
        /// Physics.Raycast in this stub can only find box colliders, while Unity also hits sphere,
        /// capsule, mesh and other collider shapes.
        /// </summary>
        internal virtual bool Raycast(Ray ray, float maxDistance, out RaycastHit hit) { hit = default(RaycastHit); return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Matrix4x4 m = transform.localToWorldMatrix;
                Vector3 e = size * 0.5f;
                Bounds b = new Bounds(m.MultiplyPoint3x4(center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(m.MultiplyPoint3x4(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return b;
            }
        }

        // Slab test in the box's local space; the ray parameter is the same there as in world space.
        internal override bool Raycast(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int a = 0; a < 3; a++)
            {
                if (Mathf.Abs(d[a]) < 1e-12f)
                {
                    if (o[a] < min[a] || o[a] > max[a]) return false;
                    continue;
                }
                float t1 = (min[a] - o[a]) / d[a], t2 = (max[a] - o[a]) / d[a];
                float s = -1f;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; s = 1f; }
                if (t1 > tNear) { tNear = t1; axis = a; sign = s; }
                if (t2 < tFar) tFar = t2;
                if (tNear > tFar || tFar < 0f) return false;
            }
            if (tNear < 0f || axis < 0 || tNear > maxDistance) return false;   // a ray starting inside hits nothing, as in Unity
            Vector3 n = Vector3.zero;
            n[axis] = sign;
            hit.collider = this;
            hit.distance = tNear;
            hit.point = ray.GetPoint(tNear);
            hit.normal = transform.localToWorldMatrix.MultiplyVector(n).normalized;
            return true;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        /// <summary>The nearest hit among enabled colliders on active objects whose layer is in layerMask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            Collider.all.RemoveAll(c => c == null);
            foreach (Collider c in Collider.all.ToArray())
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
                RaycastHit h;
                if (c.Raycast(ray, maxDistance, out h) && (!found || h.distance < hitInfo.distance)) { hitInfo = h; found = true; }
            }
            return found;
        }
    }

    public class Collision
    {
        public Collider collider { get; set; }
        public Vector3 relativeVelocity { get; set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        /// <summary>
        /// Every Collider2D other than PolygonCollider2D reports false for any point in this stub,
        /// while in Unity each 2D collider shape, such as a box or circle, tests the point against
        /// its own outline.
        /// </summary>
        public virtual bool OverlapPoint(Vector2 point) { return false; }
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        Vector2[] _points = { new Vector2(0f, 0.5f), new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f) };

        /// <summary>The outline in local space (copied in and out, as in Unity).</summary>
        public Vector2[] points { get { return (Vector2[])_points.Clone(); } set { _points = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }

        /// <summary>Whether the world point lies inside the outline (even-odd rule), tested in local space.</summary>
        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 p3 = transform.InverseTransformPoint(new Vector3(point.x, point.y, transform.position.z));
            Vector2 p = new Vector2(p3.x, p3.y) - offset;
            bool inside = false;
            for (int i = 0, j = _points.Length - 1; i < _points.Length; j = i++)
            {
                Vector2 a = _points[i], b = _points[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
            }
            return inside;
        }
    }

    public class Collision2D
    {
        public Collider2D collider { get; set; }
        public Vector2 relativeVelocity { get; set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
}
