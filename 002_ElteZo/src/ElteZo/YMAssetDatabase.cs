/*
 * Holds bundle descriptions read from manifest text: one dictionary for those shipped inside the
 * package and one for an external folder, each keyed by bundle name. Load parses the inner
 * manifest and sets ResourceVersion and ResVerInner. LoadExternal must follow it, since it keeps
 * the external manifest only if that version is not older and has the same base version, and
 * otherwise deletes the external folder and manifest. Both share CreateDict for the per-bundle
 * lines. Lookups return null, 0 or an empty string when a bundle is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElteZo
{
    public class YMAssetDatabase
    {
        /// <summary>
        /// Descriptions from the manifest inside the package, filled by Load.
        /// </summary>
        Dictionary<string, YMAssetbundleDesc> assetDatabaseDict = new Dictionary<string, YMAssetbundleDesc>();

        /// <summary>
        /// Descriptions from the external manifest, filled by LoadExternal only when its version is
        /// accepted.
        /// </summary>
        Dictionary<string, YMAssetbundleDesc> assetDatabaseDictExternal = new Dictionary<string, YMAssetbundleDesc>();
        
        static YMAssetDatabase instance = null;
        /// <summary>
        /// Starts as the inner version and is raised to the external one when the external manifest
        /// is accepted.
        /// </summary>
        public int ResourceVersion { get; private set; }
        public int ResVerInner { get; private set; } // the version inside the package.

        public static YMAssetDatabase Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The single instance exists as soon as the class is first used; the constructor is still
        /// public, so other instances can be made.
        /// </summary>
        static YMAssetDatabase()
        {
            instance = new YMAssetDatabase();
        }

        /// <param name="assetbundle">名字,不包含目录本身,但要包含所有层子目录,并且所有的子目录都需要在名字前呢加上 "/" </param>
        public YMAssetbundleDesc GetAssetbundleDesc(string assetbundle, bool external = false)
        {
            // The external flag only chooses which dictionary is searched; there is no fallback
            // from one to the other.
            YMAssetbundleDesc desc = null;
            if ((external ? assetDatabaseDictExternal : assetDatabaseDict).TryGetValue(assetbundle, out desc))
            {
                return desc;
            }
            return null;
        }

        public Dictionary<string, YMAssetbundleDesc> GetAllExternal()
        {
            return assetDatabaseDictExternal;
        }

        public Dictionary<string, YMAssetbundleDesc> GetAllInner()
        {
            return assetDatabaseDict;
        }

        public uint GetAssetBundleCRC(string assetbundle, bool external = false)
        {
            YMAssetbundleDesc desc = GetAssetbundleDesc(assetbundle, external);
            if (desc != null)
            {
                // Zero means the bundle is unknown.
                return desc.CRC;
            }
            return 0;
        }

        public string GetAssetBundleHash(string assetbundle, bool external = false)
        {
            YMAssetbundleDesc desc = GetAssetbundleDesc(assetbundle, external);
            if (desc != null)
            {
                return desc.HashString;
            }
            return "";
        }

        /// <param name="assetName">路径名(!注意:路径结尾没有'/')</param>
        public YMAssetDesc GetAssetDesc(string assetbundle, string assetName, bool external = false)
        {
            // The flag only decides whether the bundle is known; the asset list is then read from
            // the inner dictionary. Name matching is exact first and case-insensitive second, and
            // an empty or null name gives null.
            if (assetName == null || assetName.Length == 0) return null;
            YMAssetbundleDesc desc = GetAssetbundleDesc(assetbundle, external);
            if (desc == null) return null;

            YMAssetDesc assetDesc = null;
            YMAssetbundleDesc assetBundle = null;
            if (assetDatabaseDict.TryGetValue(assetbundle, out assetBundle))
            {
                if (assetBundle.Assets != null)
                {
                    for (int i = 0; i < assetBundle.Assets.Length; ++i)
                    {
                        if (assetBundle.Assets[i].AssetName == assetName)
                        {
                            assetDesc = assetBundle.Assets[i];
                            break;
                        }
                    }

                    if (assetDesc == null)
                    {
                        for (int i = 0; i < assetBundle.Assets.Length; ++i)
                        {
                            if (string.Equals(assetName,assetBundle.Assets[i].AssetName,StringComparison.OrdinalIgnoreCase))
                            {
                                assetDesc = assetBundle.Assets[i];
                                break;
                            }
                        }
                    }
                }
            }
            return assetDesc;
        }

        public void Load(string fileStr)
        {
            Diagnostic.Log("Start loading internal AssetCfgAll.manifest");
            using (StringReader reader = new StringReader(fileStr))
            {
                string line = reader.ReadLine();
                // The first line has the form key=value, e.g. "ResourceVersion=1203" gives 1203; a
                // line without '=' is parsed whole, because IndexOf returns -1 and Substring then
                // starts at 0.
                line = line.Substring(line.IndexOf("=") + 1);
                this.ResourceVersion = int.Parse(line);
                this.ResVerInner = this.ResourceVersion;

                // 跳过一行
                reader.ReadLine();
                // A second line is skipped, and every line after that describes one bundle.
                CreateDict(reader, assetDatabaseDict, false);
            }
        }

        /// <summary>
        /// Integer division, so if BaseVersionSpliter returns 1000, versions 1000 to 1999 all share
        /// base 1.
        /// </summary>
        public static int ToBaseVersion(int resVer)
        {
            return resVer / FrameConfig.Instance.BaseVersionSpliter();
        }

        public void LoadExternal()
        {
            // Uses ResourceVersion set by Load, so Load must run first.
            string filePath = FramePlugins.GameEnvironment.AssetConfigPath;

            Diagnostic.Log("Start loading external AssetCfgAll.manifest:" + filePath);

            // Without an external manifest, any external bundle folder is deleted, so bundles are
            // never used without their descriptions.
            if (!File.Exists(filePath))
            {
                Diagnostic.Log("External AssetCfgAll.manifest not exist");
                try
                {
                    if(Directory.Exists(AssetBundleManager.EXTERNAL_FOLDER))
                    {
                        Directory.Delete(AssetBundleManager.EXTERNAL_FOLDER, true);
                    }
                }
                catch (Exception exp)
                {
                    Diagnostic.Error("YMAssetDatabase LoadExternal error:" + AssetBundleManager.EXTERNAL_FOLDER);
                }
                return;
            }
            using (FileStream file = File.OpenRead(filePath))
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    // read the first line for resource version.
                    string line = reader.ReadLine();
                    int resVersion = int.Parse(line.Substring(line.IndexOf("=") + 1));
                    Diagnostic.Log("external ResourceVersion:" + resVersion);

                    // E.g. with a spliter of 1000 and an inner version of 1203, external 1250 is
                    // accepted, while 1100 (older) and 2001 (base 2) are deleted.
                    if (resVersion >= ResourceVersion
                        && YMAssetDatabase.ToBaseVersion(resVersion) == YMAssetDatabase.ToBaseVersion(ResourceVersion)) // the external resources are newer and same version with the package.
                    {
                        this.ResourceVersion = resVersion;
                    }
                    else // the external resource folder must be old and out of date. delete it.
                    {
                        // Both are closed before the manifest file is deleted; the enclosing using
                        // blocks closing them again later is harmless.
                        reader.Close();
                        file.Close();
                        try
                        {
                            if (Directory.Exists(AssetBundleManager.EXTERNAL_FOLDER))
                            {
                                Directory.Delete(AssetBundleManager.EXTERNAL_FOLDER, true);
                            }
                            File.Delete(filePath);
                        }
                        catch (Exception exp)
                        {
                            Diagnostic.Error("YMAssetDatabase LoadExternal error:" + AssetBundleManager.EXTERNAL_FOLDER);
                        }
                        return;
                    }

                    // A second line is skipped, matching the inner manifest layout.
                    reader.ReadLine();
                    CreateDict(reader, assetDatabaseDictExternal, true);
                }
            }
        }

        /// <summary>
        /// Clears the dictionary first, then reads one bundle per line with seven '|' fields in the
        /// order name, size, CRC, file CRC, hash, manifest size and manifest CRC. A line that fails
        /// to parse is logged and ends reading, keeping the entries before it, and true is still
        /// returned. A repeated name makes Add throw.
        /// </summary>
        public static bool CreateDict(TextReader reader, Dictionary<string, YMAssetbundleDesc> dict, bool external)
        {
            dict.Clear();
            // Peek returns -1 at the end of the input, which ends the loop.
            while (reader.Peek() > 0)
            {
                YMAssetbundleDesc abd = new YMAssetbundleDesc();

                string[] lineElements = reader.ReadLine().Split('|');
                try
                {
                    abd.Name = lineElements[0];
                    abd.Size = uint.Parse(lineElements[1]);
                    abd.CRC = uint.Parse(lineElements[2]);
                    abd.CRCFile = uint.Parse(lineElements[3]);
                    abd.HashString = lineElements[4];
                    abd.SizeManifest = uint.Parse(lineElements[5]);
                    abd.CRCManifest = uint.Parse(lineElements[6]);
                }
                catch (Exception e)
                {
                    Diagnostic.Error(e.Message);
                    break;
                }

                dict.Add(abd.Name, abd);
            }

            Diagnostic.Log("Loading Success");
            return true;
        }
    }

    [System.Serializable]
    public class YMAssetDesc
    {
        /// <summary> 路径|名字 </summary>
        public string AssetName;

        /// <summary> 在内存空间的大小 </summary>
        public int MemorySize;

        /// <summary> 该资源包包含的资源使用情况: 0:第一次加载； 1:Boot,HotFix; 2:Main; 3:关卡; 4:关卡... </summary>
        public int MemoryUsageFlag;

        /// <summary> 该资源文件最后修改时间（不包括shader和manifest) </summary>
        public long lastWriteTime;
    }

    /// <summary>
    /// Summary of one bundle as read from one manifest line; CreateDict never fills Assets.
    /// </summary>
    [System.Serializable]
    public class YMAssetbundleDesc
    {
        //全路径名 
       public string Name;
       public uint CRC;
       public uint Size;
       public uint CRCFile; //check assetbundle pak
       public uint CRCManifest;
       public uint SizeManifest;
       public string HashString;

       public YMAssetDesc[] Assets;

        /// <summary>
        /// Compares only the name, CRC, hash and manifest CRC; size, file CRC, manifest size and
        /// Assets are ignored.
        /// </summary>
        public bool IsEqual(YMAssetbundleDesc other)
        {
            if (other == null) return false;
            if (!Name.Equals(other.Name)) return false;
            if (CRC != other.CRC) return false;
            if (HashString != other.HashString) return false;
            if (CRCManifest != other.CRCManifest) return false;
            return true;
        }
    }
}
