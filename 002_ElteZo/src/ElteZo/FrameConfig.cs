/*
 * Supplies framework-wide settings through virtual methods with default values. The static
 * constructor picks Instance by overload resolution: bindConfig is called with a Priority5 object,
 * and the overload taking the most derived Priority class wins. The Priority2 overload therefore
 * makes Instance a YMAppConfig that overrides some defaults. GetPath is a separate static helper
 * that persists a path in PlayerPrefs.
 */
using System;
using UnityEngine;
using ElteZo;

namespace ElteZo
{
public class FrameConfig
{
    private static FrameConfig _instance;
    private static FrameConfig bindConfig(Priority2 ter) { return new YMAppConfig();  }

    public static FrameConfig Instance
    {
        get { return _instance; }
    }

    public virtual DownloadCacheInfo GetDefautCacheInfo()
    {
        return DownloadCacheInfo.STRANGER_HEAD;
    }


    /// <summary>
    /// Returns the saved value for pathKey; on first use it stores and saves the default instead.
    /// Any exception is logged and the default is returned.
    /// </summary>
    public static string GetPath(string defaut, string pathKey)
    {
        var result = defaut;
        try
        {
            if (PlayerPrefs.HasKey(pathKey))
            {
                result = PlayerPrefs.GetString(pathKey);
            }
            else
            {
                PlayerPrefs.SetString(pathKey, result);
                PlayerPrefs.Save();
            }
        }
        catch (Exception e)
        {
            Diagnostic.Error(e.ToString());
        }

        return result;
    }

    public virtual int BaseVersionSpliter()
    {
        return 100000;
    }

    public virtual int ScreenDesignHeight()
    {
        return 750;
    }

    public virtual string AppName()
    {
        return "bbs";
    }

    public virtual string BuildName()
    {
        return "";
    }

    public virtual string AssetBundlesFolder()
    {
        return "AssetBundles";
    }

    public virtual bool ForceLoadfromAssetBundlesInEditor()
    {
        return false;
    }

    public virtual bool EnableLogQueue()
    {
        return false;
    }

    /// <summary>
    /// The process working directory with backslashes turned into forward slashes.
    /// </summary>
    public virtual string EditorAssetBundleFileRelativePath()
    {
        return System.Environment.CurrentDirectory.Replace("\\", "/");
    }


    public virtual int ShaderLOD_High()
    {
        return 800;
    }
    public virtual int ShaderLOD_Middle()
    {
        return 500;
    }
    public virtual int ShaderLOD_Low()
    {
        return 200;
    }

    private class PriorityBase { }
    private class Priority1 : PriorityBase { }
    private class Priority2 : Priority1 { }
    private class Priority3 : Priority2 { }
    private class Priority4 : Priority3 { }
    private class Priority5 : Priority4 { }
    /// <summary>
    /// Runs once before Instance is first read, and Instance has no setter, so the chosen config
    /// stays fixed afterwards.
    /// </summary>
    static FrameConfig()
    {
        _instance = bindConfig(new Priority5());
    }
    private static FrameConfig bindConfig(PriorityBase ter) { return new FrameConfig(); }
    public virtual bool PopAlphaBgAct(){
        return false;
    }

    public virtual Color AlphaBgColor()
    {
        return Color.black;
    }
    public virtual bool IsNewAlphaBGMethod()
    {
        return false;
    }
}
}
