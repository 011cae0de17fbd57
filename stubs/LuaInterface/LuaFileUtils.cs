// Replaces ToLua's C# runtime on KeraLua: LuaFileUtils, where require and DoFile read scripts.
// This base reads "name.lua" from the added search paths; the game's loaders override ReadFile.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance = null;

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null) instance = new LuaFileUtils();
                return instance;
            }
            protected set { instance = value; }
        }

        // Scripts come from a bundle (true) or from the search paths (false).
        public bool beZip = false;

        protected List<string> searchPaths = new List<string>();

        public LuaFileUtils()
        {
            instance = this;
        }

        public virtual IEnumerator Initialize()
        {
            yield break;
        }

        // A folder, or a pattern with '?' standing for the name ("dir/?.lua").
        public void AddSearchPath(string path, bool front = false)
        {
            if (string.IsNullOrEmpty(path)) return;
            path = path.Replace('\\', '/');
            if (!path.Contains("?")) path = path.TrimEnd('/') + "/?.lua";
            if (searchPaths.Contains(path)) return;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
        }

        public bool RemoveSearchPath(string path) { return searchPaths.Remove(path); }

        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            if (Path.IsPathRooted(fileName))
            {
                if (!fileName.EndsWith(".lua")) fileName += ".lua";
                return File.Exists(fileName) ? fileName : null;
            }
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            foreach (string p in searchPaths)
            {
                string full = p.Replace("?", fileName);
                if (File.Exists(full)) return full;
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }

        public virtual void Dispose()
        {
            if (instance == this) instance = null;
            searchPaths.Clear();
        }
    }
}
