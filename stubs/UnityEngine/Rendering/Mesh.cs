// Stand-in for UnityEngine's Mesh, MeshFilter and CombineInstance (no Unity here, nothing is drawn):
// a mesh keeps its vertex data (arrays are copied in and out, as in Unity) and computes its bounds.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0];
        Vector3[] _normals = new Vector3[0];
        Vector2[] _uv = new Vector2[0];
        Color[] _colors = new Color[0];
        int[] _triangles = new int[0];

        public Mesh() { name = ""; }

        static T[] Copy<T>(T[] a) { return a != null ? (T[])a.Clone() : new T[0]; }

        /// <summary>Setting the vertices recalculates the bounds, as Unity does.</summary>
        public Vector3[] vertices { get { return Copy(_vertices); } set { _vertices = Copy(value); RecalculateBounds(); } }
        public Vector3[] normals { get { return Copy(_normals); } set { _normals = Copy(value); } }
        public Vector2[] uv { get { return Copy(_uv); } set { _uv = Copy(value); } }
        public Color[] colors { get { return Copy(_colors); } set { _colors = Copy(value); } }
        public int[] triangles { get { return Copy(_triangles); } set { _triangles = Copy(value); } }
        public int vertexCount { get { return _vertices.Length; } }
        public Bounds bounds { get; set; }

        public void Clear()
        {
            _vertices = new Vector3[0]; _normals = new Vector3[0]; _uv = new Vector2[0];
            _colors = new Color[0]; _triangles = new int[0]; bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (_vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(_vertices[0], Vector3.zero);
            foreach (Vector3 v in _vertices) b.Encapsulate(v);
            bounds = b;
        }

        /// <summary>Merges the meshes into one submesh, each moved by its instance's matrix.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            var verts = new List<Vector3>(); var norms = new List<Vector3>(); var uvs = new List<Vector2>();
            var cols = new List<Color>(); var tris = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int offset = verts.Count;
                Mesh m = ci.mesh;
                foreach (Vector3 v in m._vertices) verts.Add(ci.transform.MultiplyPoint3x4(v));
                foreach (Vector3 n in m._normals) norms.Add(ci.transform.MultiplyVector(n).normalized);
                uvs.AddRange(m._uv);
                cols.AddRange(m._colors);
                foreach (int t in m._triangles) tris.Add(t + offset);
            }
            Clear();
            _vertices = verts.ToArray();
            if (norms.Count == verts.Count) _normals = norms.ToArray();
            if (uvs.Count == verts.Count) _uv = uvs.ToArray();
            if (cols.Count == verts.Count) _colors = cols.ToArray();
            _triangles = tris.ToArray();
            RecalculateBounds();
        }
    }

    /// <summary>
    /// Only mesh and transform exist here; Unity's CombineInstance also has subMeshIndex and
    /// lightmap offsets, and CombineMeshes below takes every triangle of each mesh instead of one
    /// chosen submesh.
    /// </summary>
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        Mesh _mesh;
        bool _own;

        public Mesh sharedMesh { get { return _mesh; } set { _mesh = value; _own = false; } }

        /// <summary>As in Unity, reading mesh first gives this filter its own copy of the shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                // With no mesh assigned this returns null, whereas Unity creates and assigns a new
                // empty mesh.
                if (_mesh != null && !_own)
                {
                    Mesh copy = new Mesh();
                    copy.name = _mesh.name + " Instance";
                    copy.vertices = _mesh.vertices; copy.normals = _mesh.normals; copy.uv = _mesh.uv;
                    copy.colors = _mesh.colors; copy.triangles = _mesh.triangles;
                    _mesh = copy;
                    _own = true;
                }
                return _mesh;
            }
            set { _mesh = value; _own = value != null; }
        }
    }
}
