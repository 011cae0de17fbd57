// Stand-in for UnityEngine.Resources (no Unity here): objects the host registers under a path (prefabs), and
// files of the folder UNITY_RESOURCES_PATH read as TextAsset (path without extension, as in Unity).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class Resources
    {
        internal static readonly Dictionary<string, Object> s_Registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };

        static string Folder
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
                return string.IsNullOrEmpty(p) ? Path.Combine(Path.GetTempPath(), "unity-standin", "Resources") : p;
            }
        }

        public static void Register(string path, Object obj) { s_Registered[path] = obj; }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            Object o;
            if (s_Registered.TryGetValue(path, out o) && o != null && type.IsInstanceOfType(o)) return o;
            if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
            foreach (string ext in s_TextExtensions)
            {
                string file = Path.Combine(Folder, path + ext);
                if (File.Exists(file))
                {
                    TextAsset asset = new TextAsset(File.ReadAllBytes(file));
                    asset.name = Path.GetFileName(path);
                    return asset;
                }
            }
            return null;
        }

        // Loads at once; the request reports done on the next frame.
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest req = new ResourceRequest(Load(path, type));
            Engine.Post(req.Finish);
            return req;
        }

        /// <summary>
        /// Does nothing in this stub, while Unity unloads the given asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        /// <summary>
        /// Frees nothing in this stub and only reports done on the next frame, while Unity unloads
        /// the assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            ResourceRequest op = new ResourceRequest(null);
            Engine.Post(op.Finish);
            return op;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        readonly Object m_Asset;
        internal ResourceRequest(Object asset) { m_Asset = asset; }
        public Object asset { get { return m_Asset; } }
        internal void Finish() { SetDone(); }
    }
}
