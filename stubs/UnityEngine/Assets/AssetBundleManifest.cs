// Stand-in for UnityEngine's AssetBundleManifest and Hash128 (no Unity here). The manifest is the text entry
// "assetbundlemanifest" of the platform's manifest bundle, one line per bundle:
//     <bundle>: <direct dependency>, <direct dependency> | <hash: 32 hex digits>
// the dependency list and the "| hash" part may be left out; blank lines and lines starting with '#' are skipped.
// A bundle named only as a dependency is a bundle too. GetAllDependencies follows dependencies of dependencies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        readonly List<string> m_Bundles = new List<string>();
        readonly Dictionary<string, string[]> m_Direct = new Dictionary<string, string[]>();
        readonly Dictionary<string, Hash128> m_Hashes = new Dictionary<string, Hash128>();

        AssetBundleManifest() { }

        internal static AssetBundleManifest Parse(string text)
        {
            AssetBundleManifest m = new AssetBundleManifest();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string hash = null;
                int bar = line.IndexOf('|');
                if (bar >= 0) { hash = line.Substring(bar + 1).Trim(); line = line.Substring(0, bar); }
                int colon = line.IndexOf(':');
                string bundle = (colon >= 0 ? line.Substring(0, colon) : line).Trim();
                List<string> deps = new List<string>();
                if (colon >= 0)
                    foreach (string d in line.Substring(colon + 1).Split(','))
                        if (d.Trim().Length > 0) deps.Add(d.Trim());
                m.Add(bundle);
                m.m_Direct[bundle] = deps.ToArray();
                foreach (string d in deps) m.Add(d);
                if (!string.IsNullOrEmpty(hash)) m.m_Hashes[bundle] = Hash128.Parse(hash);
            }
            return m;
        }
        void Add(string bundle) { if (!m_Bundles.Contains(bundle)) m_Bundles.Add(bundle); }

        public string[] GetAllAssetBundles() { return m_Bundles.ToArray(); }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            string[] deps;
            return m_Direct.TryGetValue(assetBundleName, out deps) ? (string[])deps.Clone() : new string[0];
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Stack<string> todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                string d = todo.Pop();
                if (d == assetBundleName || all.Contains(d)) continue;
                all.Add(d);
                foreach (string dd in GetDirectDependencies(d)) todo.Push(dd);
            }
            return all.ToArray();
        }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            Hash128 h;
            return m_Hashes.TryGetValue(assetBundleName, out h) ? h : new Hash128();
        }
    }

    public struct Hash128 : IEquatable<Hash128>
    {
        readonly ulong m_Hi, m_Lo;

        Hash128(ulong hi, ulong lo) { m_Hi = hi; m_Lo = lo; }

        public bool isValid { get { return m_Hi != 0 || m_Lo != 0; } }

        // 32 hex digits; a shorter string is padded with zeros, anything that is not hex gives the zero hash.
        public static Hash128 Parse(string hashString)
        {
            string s = (hashString ?? "").Trim().PadRight(32, '0');
            ulong hi, lo;
            if (s.Length != 32
                || !ulong.TryParse(s.Substring(0, 16), System.Globalization.NumberStyles.HexNumber, null, out hi)
                || !ulong.TryParse(s.Substring(16), System.Globalization.NumberStyles.HexNumber, null, out lo))
                return new Hash128();
            return new Hash128(hi, lo);
        }

        public override string ToString() { return m_Hi.ToString("x16") + m_Lo.ToString("x16"); }
        public bool Equals(Hash128 other) { return m_Hi == other.m_Hi && m_Lo == other.m_Lo; }
        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return (m_Hi ^ m_Lo).GetHashCode(); }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
    }
}
