/*
 * Reads key = value lines from version.ini in StreamingAssets and exposes typed lookups for
 * package, resource, bundle and build values. Initialize is a coroutine, and lookups see file
 * values only after it has run to completion. Until then, and for any absent key, string lookups
 * return an empty string and number lookups return 0.
 */
namespace FramePlugins
{
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VersionInfo
{
    #region static members

    /// <summary> Package Version </summary>
    public static int PackageVersion
    {
        get
        {
            return GetInt("AndroidVersionCode");
        }
    }

    /// <summary> Resource Version </summary>
    public static int ResourceVersion
    {
        get
        {
            return GetInt("ResourceVersion");
        }
    }

    public static string BundleVersion
    {
        get
        {
            return GetString("BundleVersion");
        }
    }

    public static string BuildMode
    {
        get
        {
            return GetString("BuildMode");
        }
    }

    public static int SodaBuildNumber
    {
        get
        {
            return GetInt("SodaBuildNumber");
        }
    }

    public static bool IsPreview
    {
        get
        {
            return GetString("IsPreview") == "true";
        }
    }

    #endregion static members

    #region version information

    /// <summary> pattern </summary>
    private const string PATTERN = @"\s*(.+?)\s*=\s*(.+?)\s*$";

    /// <summary> path </summary>
    private static readonly string PATH = Application.streamingAssetsPath + "/version.ini";

    /// <summary> configuration </summary>
    private static Dictionary<string, string> _config = new Dictionary<string, string>();

    /// <summary> if initialized </summary>
    private static bool _initialized = false;

    /// <summary> initializer </summary>
    public static IEnumerator Initialize()
    {
        if (_initialized)
        {
            yield break;
        }

        string path = PATH;
        // WWW reads the file through a URL-style request, and yielding it suspends the coroutine
        // until the text is available.
        var reader = new WWW(path);

        yield return reader;

        _config.Clear();
        // Multiline makes $ match at each line end, so each key = value line yields one match with
        // surrounding spaces trimmed. The lazy key stops at the first '=', so ResourceVersion = 12
        // maps ResourceVersion to 12. If a key appears twice, the later value overwrites the
        // earlier one.
        var exp = new Regex(PATTERN, RegexOptions.Multiline);
        var matches = exp.Matches(reader.text);
        for (int i = 0; i < matches.Count; i++)
        {
            _config[matches[i].Groups[1].Value] = matches[i].Groups[2].Value;
        }
        // The flag is set only after parsing, so a second Initialize started while the first is
        // still waiting also reads the file.
        _initialized = true;
    }

    public static void Set(string key, string value)
    {
    }

    /// <summary> Get string value </summary>
    private static string GetString(string key)
    {
        if (!_initialized)
        {
            EditInitialize();
        }
        if (_config.ContainsKey(key))
            return _config[key];
        return "";
    }

    /// <summary> Get int value </summary>
    private static int GetInt(string key)
    {
        if (!_initialized)
        {
            EditInitialize();
        }
        int value;
        // A missing key yields an empty string, which fails TryParse, so the result is 0; any
        // non-integer text also gives 0.
        if (int.TryParse(GetString(key), out value))
            return value;
        return 0;
    }

    private static void EditInitialize()
    {

    }
    #endregion
}

}
