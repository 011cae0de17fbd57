/*
 * Parses a plain-text resource update manifest into three lists of package entries: full packages,
 * incremental packages and sub packages. Load reads a file and hands its text to Parse. Parse
 * fills each list from its own regex, keeps the raw text for Save and GetConfigCrc, and stops
 * early if no full entries are found. The Find methods and GetDownloadSize then pick an entry for
 * a game version, using the current resource version from ElteZo.YMAssetDatabase for incremental
 * and sub entries.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;


namespace GameUpdate
{
    /// <summary>
    /// Holds the parsed manifest and its source text, so Save and GetConfigCrc always reflect the
    /// last text given to Parse.
    /// </summary>
    public class ResourceUpdateConfigNew
    {
        /// <summary>
        /// Compiled once in the constructor and reused by every Parse call; each regex matches one
        /// whole section, from its bracket header through its six key lines.
        /// </summary>
        private Regex _fullRegex;
        private Regex _incRegex;
        private Regex _subRegex;
        /// <summary>
        /// Raw manifest text from the last Parse. Clear sets it to an empty string, and
        /// GetConfigCrc then returns 0.
        /// </summary>
        private string _text;

        //[\d+]
        //ResPkgMinVer=\d
        //ResPkgMaxVer=\d
        //FullResPkgUrl=http.+
        //FullResPkgCRC=\w{8}
        //FullResPkgSize=\d+
        private const string FULL_PATTTERN = @"\[(\d+)\s*\]\s*[\n|\r|\r\n]ResPkgMinVer\s*=\s*(\d+)\s*[\n|\r|\r\n]ResPkgMaxVer\s*=\s*(\d+)\s*[\n|\r|\r\n]FullResPkgUrl\s*=\s*(http[^\r\n]+)\s*[\n|\r|\r\n]FullResPkgCRC\s*=\s*(\w{8})\s*[\n|\r|\r\n]FullResPkgSize\s*=\s*(\d+)";

        //[(\d+)-(\d+)]
        //BaseGameVer=(\d+)
        //IncResPkgUrl=(http.+)
        //IncResPkgCRC=(\w{8})
        //IncResPkgSize=(\d+)
        private const string INC_PATTERN = @"\[\s*(\d+)\s*\s*-(\d+)\s*\]\s*[\n|\r|\r\n]BaseGameVer\s*=\s*(\d+)\s*[\n|\r|\r\n]IncResPkgUrl\s*=\s*(http[^\r\n]+)\s*[\n|\r|\r\n]IncResPkgCRC\s*=\s*(\w{8})\s*[\n|\r|\r\n]IncResPkgSize\s*=\s*(\d+)";

        //[(\d+)]
        //BaseGameVer=(\d+)
        //Index=(\d+)
        //SubResPkgUrl=(http.+)
        //SubResPkgCRC=(\w{8})
        //SubResPkgSize=(\d+)
        private const string SUB_PATTERN = @"\[(\d+)\s*\]\s*[\n|\r|\r\n]BaseGameVer\s*=\s*(\d+)\s*[\n|\r|\r\n]Index\s*=\s*(\d+)\s*[\n|\r|\r\n]SubResPkgUrl\s*=\s*(http[^\r\n]+)\s*[\n|\r|\r\n]SubResPkgCRC\s*=\s*(\w{8})\s*[\n|\r|\r\n]SubResPkgSize\s*=\s*(\d+)";

        public List<FullConfig> fullConfigList { get; set;}
        public List<IncConfig> IncConfigList { get; set; }
        public List<SubConfig> SubConfigList { get; set; }

        /// <summary>
        /// IgnoreCase lets key names appear in any letter case. All three lists start empty rather
        /// than null, so the Find methods work before any Parse.
        /// </summary>
        public ResourceUpdateConfigNew()
        {
            _fullRegex = new Regex(FULL_PATTTERN, RegexOptions.IgnoreCase);
            _incRegex = new Regex(INC_PATTERN, RegexOptions.IgnoreCase);
            _subRegex = new Regex(SUB_PATTERN, RegexOptions.IgnoreCase);

            IncConfigList = new List<IncConfig>();
            fullConfigList = new List<FullConfig>();
            SubConfigList = new List<SubConfig>();
        }

        /// <summary>
        /// Full entries are required: if none match, Parse logs and returns, leaving the
        /// incremental and sub lists empty while _text still holds the new text.
        /// </summary>
        public void Parse(string text)
        {
            Clear();
            _text = text;
            fullConfigList.Clear();
            var collection = _fullRegex.Matches(text);

            if (collection.Count > 0)
            {
                for (int i = 0; i < collection.Count; i++)
                {
                    // Convert.ToInt32 throws OverflowException for digit runs beyond int range.
                    // The error is logged, and entries already added stay in the list.
                    try
                    {
                        var fullconfig = new FullConfig();
                        fullconfig.BaseGameVersion = Convert.ToInt32(collection[i].Groups[1].Value);
                        fullconfig.MinVersion = Convert.ToInt32(collection[i].Groups[2].Value);
                        fullconfig.MaxVersion = Convert.ToInt32(collection[i].Groups[3].Value);
                        fullconfig.FullResourceUrl = collection[i].Groups[4].Value;
                        fullconfig.FullResourceCrc = collection[i].Groups[5].Value;
                        fullconfig.FullResourceSize = Convert.ToInt32(collection[i].Groups[6].Value);
                        fullConfigList.Add(fullconfig);
                    }
                    catch (Exception ex)
                    {
                        ElteZo.Diagnostic.Error(ex.Message);
                        // Returning here also skips incremental and sub parsing.
                        return;
                    }
                }
            }
            else
            {
                Debug.Log("Regex full pasre failed");
                return;
            }


            IncConfigList.Clear();
            collection = _incRegex.Matches(text);
            for (int i = 0; i < collection.Count; i++)
            {
                try
                {
                    var config = new IncConfig();
                    config.VersionFrom = Convert.ToInt32(collection[i].Groups[1].Value);
                    config.VersionTo = Convert.ToInt32(collection[i].Groups[2].Value);
                    config.BaseGameVersion = Convert.ToInt32(collection[i].Groups[3].Value);
                    config.Url = collection[i].Groups[4].Value;
                    config.Crc = collection[i].Groups[5].Value;
                    config.Size = Convert.ToInt32(collection[i].Groups[6].Value);
                    IncConfigList.Add(config);
                }
                catch (Exception ex)
                {
                    ElteZo.Diagnostic.Error(ex.Message);
                    // Returning here also skips sub parsing; with break, later work in the sub
                    // loop would simply end.
                    return;
                }
            }


            SubConfigList.Clear();
            collection = _subRegex.Matches(text);
            for (int i = 0; i < collection.Count; i++)
            {
                try
                {
                    var config = new SubConfig();
                    config.SubVersion = Convert.ToInt32(collection[i].Groups[1].Value);
                    config.BaseGameVersion = Convert.ToInt32(collection[i].Groups[2].Value);
                    config.nSubResIndex  = Convert.ToInt32(collection[i].Groups[3].Value);
                    config.Url = collection[i].Groups[4].Value;
                    config.Crc = collection[i].Groups[5].Value;
                    config.Size = Convert.ToInt32(collection[i].Groups[6].Value);
                    SubConfigList.Add(config);
                }
                catch (Exception ex)
                {
                    ElteZo.Diagnostic.Error(ex.Message);
                    break;
                }
            }

        }

        public FullConfig FindFullConfig(int gameVersion)
        {
            // Returns the first full entry whose bracket number passes compareGameVerion, or null
            // if none does.
            return fullConfigList.Find((o) => { return compareGameVerion(o.BaseGameVersion,gameVersion); });
        }

        public IncConfig FindIncConfig(int gameVersion)
        {
            // Matches only an incremental package that starts exactly at the current resource
            // version, e.g. VersionFrom 3 when ResourceVersion is 3.
            return IncConfigList.Find((o) => { return compareGameVerion(o.BaseGameVersion, gameVersion) && o.VersionFrom == ElteZo.YMAssetDatabase.Instance.ResourceVersion ; });
        }

        public SubConfig FindSubConfig(int gameVersion, int index)
        {
            // Accepts any sub entry at or above the current resource version with the requested
            // index, and returns the first one in file order.
            return SubConfigList.Find((o) => { return compareGameVerion(o.BaseGameVersion, gameVersion) && o.SubVersion >= ElteZo.YMAssetDatabase.Instance.ResourceVersion && index == o.nSubResIndex; });
        }

        /// <summary>
        /// Default rule is exact equality. Derived classes can override it to widen the match used
        /// by all three Find methods.
        /// </summary>
        public virtual bool compareGameVerion(int v1, int v2)
        {
            return v1 ==  v2;
        }

        /// <summary>
        /// A missing file is ignored silently, so the lists and _text keep their earlier contents.
        /// </summary>
        public void Load(string path)
        {
            if (File.Exists(path))
            {
                using (var fs = File.OpenRead(path))
                {
                    using (var sr = new StreamReader(fs))
                    {
                        Parse(sr.ReadToEnd());
                    }
                }
            }
        }

        public void Save(string path)
        {
            // Deleting first keeps leftover bytes from a longer earlier file from staying after
            // the new text, since File.OpenWrite does not truncate.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            using (var fs = File.OpenWrite(path))
            {
                using (var sw = new StreamWriter(fs))
                {
                    sw.Write(_text);
                }
            }
        }

        /// <summary>
        /// Computes a 7-Zip CRC32 over the ASCII bytes of the stored text. Any non-ASCII character
        /// is encoded as '?' before hashing.
        /// </summary>
        public int GetConfigCrc()
        {
            if (_text != null && _text.Length > 0)
            {
                var crc32 = new SevenZip.CRC();
                var data = System.Text.Encoding.ASCII.GetBytes(_text);
                crc32.Update(data, 0, (uint)data.Length);
                return (int)crc32.GetDigest();
            }
            else
                return 0;
        }

        /// <summary>
        /// Prefers the incremental package size over the full package size, and returns 0 when
        /// neither matches the game version.
        /// </summary>
        public int GetDownloadSize(int gameVersion)
        {
            var config = FindIncConfig(gameVersion);
            if (config != null)
            {
                return config.Size;
            }

            var fullConfig = FindFullConfig(gameVersion);
            if (fullConfig != null)
            {
                return fullConfig.FullResourceSize;
            }

            return 0;
        }
        public void Clear()
        {
            fullConfigList.Clear();
            IncConfigList.Clear();
            SubConfigList.Clear();
            _text = "";
        }

        public class FullConfig
        {
            public int BaseGameVersion;
            /// <summary>
            /// These defaults show only when an entry is built outside Parse, because Parse
            /// overwrites both fields.
            /// </summary>
            public int MinVersion = 1000001;
            public int MaxVersion = 1000001;
            public string FullResourceUrl = "";
            public string FullResourceCrc = "";
            public int FullResourceSize;
        }

        public class IncConfig
        {
            public int BaseGameVersion;
            public int VersionFrom;
            public int VersionTo;
            public string Url;
            public string Crc;
            public int Size;
        }

        public class SubConfig
        {
            public int BaseGameVersion;
            public int SubVersion;
            public int nSubResIndex;
            public string Url;
            public string Crc;
            public int Size;
        }
    }
}
