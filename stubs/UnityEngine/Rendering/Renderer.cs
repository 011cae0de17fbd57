// Stand-in for UnityEngine's Renderer, MeshRenderer, SpriteRenderer and SortingLayer (no Unity here,
// nothing is drawn): renderers keep their materials and sorting; bounds come from the mesh or sprite.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct SortingLayer
    {
        // No project settings here: "Default" is id 0 and any other name gets its own id when first named.
        static readonly List<string> s_names = new List<string> { "Default" };

        public static int NameToID(string name)
        {
            lock (s_names)
            {
                int i = s_names.IndexOf(name ?? "");
                if (i < 0) { s_names.Add(name ?? ""); i = s_names.Count - 1; }
                return i;
            }
        }

        public static string IDToName(int id)
        {
            lock (s_names) return id >= 0 && id < s_names.Count ? s_names[id] : "";
        }
    }

    public class Renderer : Component
    {
        Material[] _shared = new Material[0];
        bool[] _instanced = new bool[0];

        /// <summary>
        /// enabled is only stored here and nothing is drawn either way, whereas in Unity false
        /// stops the renderer from being drawn.
        /// </summary>
        public bool enabled { get; set; } = true;
        public int sortingLayerID { get; set; }
        public string sortingLayerName
        {
            get { return SortingLayer.IDToName(sortingLayerID); }
            set { sortingLayerID = SortingLayer.NameToID(value); }
        }
        public int sortingOrder { get; set; }

        public Material[] sharedMaterials
        {
            get { return (Material[])_shared.Clone(); }
            set { _shared = value != null ? (Material[])value.Clone() : new Material[0]; _instanced = new bool[_shared.Length]; }
        }

        public Material sharedMaterial
        {
            get { return _shared.Length > 0 ? _shared[0] : null; }
            set
            {
                if (_shared.Length == 0) { _shared = new Material[1]; _instanced = new bool[1]; }
                _shared[0] = value;
                _instanced[0] = false;
            }
        }

        // As in Unity, reading material(s) gives this renderer its own copy of each shared material (once).
        Material Instance(int i)
        {
            if (_shared[i] != null && !_instanced[i])
            {
                Material copy = new Material(_shared[i]);
                copy.name = _shared[i].name + " (Instance)";
                _shared[i] = copy;
                _instanced[i] = true;
            }
            return _shared[i];
        }

        public Material material
        {
            get { return _shared.Length > 0 ? Instance(0) : null; }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get { for (int i = 0; i < _shared.Length; i++) Instance(i); return (Material[])_shared.Clone(); }
            set { sharedMaterials = value; }
        }

        /// <summary>The local box the renderer draws; the world bounds are this box moved by the transform.</summary>
        protected virtual Bounds localBounds { get { return new Bounds(Vector3.zero, Vector3.zero); } }

        public Bounds bounds
        {
            get
            {
                Bounds lb = localBounds;
                Matrix4x4 m = transform.localToWorldMatrix;
                Bounds b = new Bounds(m.MultiplyPoint3x4(lb.center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                {
                    Vector3 e = lb.extents;
                    Vector3 c = lb.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z);
                    b.Encapsulate(m.MultiplyPoint3x4(c));
                }
                return b;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
        protected override Bounds localBounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                return f != null && f.sharedMesh != null ? f.sharedMesh.bounds : base.localBounds;
            }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        /// <summary>
        /// flipX and flipY are only stored and do not change localBounds or anything else here; in
        /// Unity they mirror the drawn sprite on that axis.
        /// </summary>
        public bool flipX { get; set; }
        public bool flipY { get; set; }

        protected override Bounds localBounds { get { return sprite != null ? sprite.bounds : base.localBounds; } }
    }
}
