// Stand-in for UnityEngine's Shader and Material (no Unity here, nothing is drawn): a material keeps
// its shader, render queue, keywords and every property value set on it, by property id.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Shader.Find and PropertyToID keep locked static dictionaries, and ids are numbered 1, 2, 3
    /// in order of first use. A Material keeps every property in one map by id, whatever its type.
    /// So a getter returns default when the id is missing or holds another type, and SetInt stores
    /// a float.
    /// </summary>
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_found = new Dictionary<string, Shader>();

        Shader(string name) { this.name = name; }

        /// <summary>There is no shader compiler here, so every shader name is known; one object per name.</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            lock (s_found)
            {
                Shader s;
                if (!s_found.TryGetValue(name, out s) || s == null) s_found[name] = s = new Shader(name);
                return s;
            }
        }

        /// <summary>A stable id per property name, as long as the process runs.</summary>
        public static int PropertyToID(string name)
        {
            lock (s_ids)
            {
                int id;
                if (!s_ids.TryGetValue(name, out id)) s_ids[name] = id = s_ids.Count + 1;
                return id;
            }
        }

        public static int globalMaximumLOD { get; set; } = int.MaxValue;
        public int maximumLOD { get; set; } = int.MaxValue;
        public int renderQueue { get; set; } = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<int, object> _props = new Dictionary<int, object>();
        readonly List<string> _keywords = new List<string>();
        int? _renderQueue;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader { get; set; }

        // No shader source is read here, so a material's tags are the ones set with SetOverrideTag.
        readonly Dictionary<string, string> _tags = new Dictionary<string, string>();
        public void SetOverrideTag(string tag, string val) { _tags[tag] = val; }
        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, ""); }
        public string GetTag(string tag, bool searchFallbacks, string defaultValue)
        {
            string v;
            return _tags.TryGetValue(tag, out v) ? v : defaultValue;
        }

        /// <summary>-1 (unset) reads as the shader's queue.</summary>
        public int renderQueue
        {
            get { return _renderQueue ?? (shader != null ? shader.renderQueue : 2000); }
            set { _renderQueue = value < 0 ? (int?)null : value; }
        }

        public string[] shaderKeywords
        {
            get { return _keywords.ToArray(); }
            set { _keywords.Clear(); if (value != null) foreach (var k in value) EnableKeyword(k); }
        }
        public void EnableKeyword(string keyword) { if (!_keywords.Contains(keyword)) _keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { _keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return _keywords.Contains(keyword); }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            _props.Clear();
            foreach (var kv in mat._props) _props[kv.Key] = kv.Value;
            _keywords.Clear();
            _keywords.AddRange(mat._keywords);
            _renderQueue = mat._renderQueue;
            foreach (var kv in mat._tags) _tags[kv.Key] = kv.Value;
        }

        /// <summary>Every property set on the material counts as one its shader has.</summary>
        public bool HasProperty(string name) { return _props.ContainsKey(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return _props.ContainsKey(nameID); }

        T Get<T>(int id) { object v; return _props.TryGetValue(id, out v) && v is T ? (T)v : default(T); }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetFloat(string name, float value) { _props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { _props[nameID] = value; }
        public float GetFloat(string name) { return Get<float>(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return (int)GetFloat(nameID); }
        public void SetColor(string name, Color value) { _props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { _props[nameID] = value; }
        public Color GetColor(string name) { return Get<Color>(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public void SetVector(string name, Vector4 value) { _props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { _props[nameID] = value; }
        public Vector4 GetVector(string name) { return Get<Vector4>(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID) { return Get<Vector4>(nameID); }
        public void SetTexture(string name, Texture value) { _props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { _props[nameID] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name)); }
        public Texture GetTexture(int nameID) { return Get<Texture>(nameID); }
        public void SetMatrix(string name, Matrix4x4 value) { _props[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int nameID, Matrix4x4 value) { _props[nameID] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get<Matrix4x4>(Shader.PropertyToID(name)); }
        public Matrix4x4 GetMatrix(int nameID) { return Get<Matrix4x4>(nameID); }
    }
}
