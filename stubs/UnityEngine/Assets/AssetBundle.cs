// Stand-in for UnityEngine's AssetBundle (no Unity here): a bundle file is a zip archive whose entries are its
// assets. An entry's path (lower case, with or without extension) or its file name (with or without extension)
// names the asset; the object's name is the file name (in its own case) without its last extension, as in Unity.
// The entry "assetbundlemanifest" is the AssetBundleManifest (see AssetBundleManifest.cs); a .png/.jpg entry is a
// Texture2D (or a Sprite when one is asked for); a .prefab entry stands for the prefab the host registered
// (Resources.Register) under the entry's name; a .controller entry is an animator controller (its text is not read:
// no states, clips or behaviours); a .shader entry is the shader of its name (Shader.Find: its text is not
// compiled); every other entry is a TextAsset. Prefabs and scenes are engine
// assets and are not written into bundles. Each asset is made once per bundle; async loads finish on the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>();
        readonly Dictionary<string, string> m_Names = new Dictionary<string, string>();
        readonly Dictionary<string, Object> m_Made = new Dictionary<string, Object>();
        readonly Dictionary<string, Sprite> m_Sprites = new Dictionary<string, Sprite>();

        AssetBundle() { }

        public bool isStreamedSceneAssetBundle
        {
            get { foreach (string e in m_Entries.Keys) if (e.EndsWith(".unity")) return true; return false; }
        }

        // Null when the data is not a zip archive.
        internal static AssetBundle FromBytes(byte[] data, string name)
        {
            if (data == null) return null;
            AssetBundle ab = new AssetBundle();
            try
            {
                using (ZipFile zip = new ZipFile(new MemoryStream(data)))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        if (!entry.IsFile) continue;
                        using (Stream s = zip.GetInputStream(entry))
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            string key = entry.Name.Replace('\\', '/').ToLowerInvariant();
                            ab.m_Entries[key] = ms.ToArray();
                            ab.m_Names[key] = StripExt(entry.Name.Substring(entry.Name.Replace('\\', '/').LastIndexOf('/') + 1));
                        }
                    }
                }
            }
            catch (Exception)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle '" + name + "'.");
                return null;
            }
            ab.name = name ?? "";
            s_Loaded.Add(ab);
            return ab;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return FromBytes(File.ReadAllBytes(path), Path.GetFileName(path));
        }
        public static AssetBundle LoadFromMemory(byte[] binary) { return FromBytes(binary, ""); }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return Later(LoadFromFile(path)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return Later(LoadFromMemory(binary)); }
        static AssetBundleCreateRequest Later(AssetBundle ab)
        {
            AssetBundleCreateRequest req = new AssetBundleCreateRequest(ab);
            Engine.Post(req.Finish);
            return req;
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle ab in s_Loaded.ToArray()) ab.Unload(unloadAllObjects);
        }

        public string[] GetAllAssetNames() { return new List<string>(m_Entries.Keys).ToArray(); }

        public bool Contains(string name) { return Find(name) != null; }

        // The entry key for a name: the full path or the file name, each with or without extension.
        string Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string n = name.Replace('\\', '/').ToLowerInvariant();
            if (m_Entries.ContainsKey(n)) return n;
            foreach (string e in m_Entries.Keys)
            {
                string file = e.Substring(e.LastIndexOf('/') + 1);
                if (StripExt(e) == n || file == n || StripExt(file) == n) return e;
            }
            return null;
        }
        static string StripExt(string p)
        {
            int dot = p.LastIndexOf('.');
            return dot > p.LastIndexOf('/') ? p.Substring(0, dot) : p;
        }
        static bool IsImage(string entry) { return entry.EndsWith(".png") || entry.EndsWith(".jpg") || entry.EndsWith(".jpeg"); }

        // The asset of an entry as the type asks (null when it is not of that type).
        Object Make(string entry, Type type)
        {
            Object o;
            if (!m_Made.TryGetValue(entry, out o))
            {
                byte[] data = m_Entries[entry];
                string objName = m_Names[entry];
                if (objName.ToLowerInvariant() == "assetbundlemanifest") o = AssetBundleManifest.Parse(System.Text.Encoding.UTF8.GetString(data));
                else if (entry.EndsWith(".prefab"))
                {
                    o = Resources.Load(objName, typeof(GameObject));
                    if (o == null) return null;
                }
                else if (entry.EndsWith(".controller")) o = new RuntimeAnimatorController();
                else if (entry.EndsWith(".shader")) o = Shader.Find(objName);
                else if (IsImage(entry))
                {
                    Texture2D tex = new Texture2D(2, 2);
                    o = tex.LoadImage(data) ? tex : (Object)new TextAsset(data);
                }
                else o = new TextAsset(data);
                o.name = objName;
                m_Made[entry] = o;
            }
            if (type == typeof(Sprite) && o is Texture2D)
            {
                Sprite s;
                if (!m_Sprites.TryGetValue(entry, out s))
                {
                    Texture2D tex = (Texture2D)o;
                    s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                    m_Sprites[entry] = s;
                }
                return s;
            }
            return type == null || type.IsInstanceOfType(o) ? o : null;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("The input asset name cannot be empty.");
            string e = Find(name);
            return e == null ? null : Make(e, type);
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAllAssets(typeof(T)), o => (T)o); }
        public Object[] LoadAllAssets(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (string e in m_Entries.Keys)
            {
                Object o = Make(e, type);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return Later(new[] { LoadAsset(name, type) }); }

        public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object { return LoadAllAssetsAsync(typeof(T)); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type) { return Later(LoadAllAssets(type)); }

        static AssetBundleRequest Later(Object[] assets)
        {
            AssetBundleRequest req = new AssetBundleRequest(assets);
            Engine.Post(req.Finish);
            return req;
        }

        // unloadAllLoadedObjects destroys the assets made from this bundle; either way the bundle is gone.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Made.Values) DestroyImmediate(o);
                foreach (Sprite s in m_Sprites.Values) DestroyImmediate(s);
            }
            m_Entries.Clear();
            m_Names.Clear();
            m_Made.Clear();
            m_Sprites.Clear();
            s_Loaded.Remove(this);
            DestroyImmediate(this);
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object[] m_Assets;
        internal AssetBundleRequest(Object[] assets) { m_Assets = assets; }
        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
        internal void Finish() { SetDone(); }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_Bundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_Bundle = bundle; }
        public AssetBundle assetBundle { get { return m_Bundle; } }
        internal void Finish() { SetDone(); }
    }
}
