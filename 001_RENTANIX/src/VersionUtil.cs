/*
 * Turns dotted version strings into integers and compares them part by part as numbers.
 */
namespace RENTANIX
{

/// <summary>
/// 版本号工具(需要符合语义化版本规范)
/// </summary>
public class VersionUtil
{
    /// <summary>
    /// 获得整数版本号
    /// </summary>
    /// <param name="versionName">例如149.22.0</param>
    /// <returns>返回149220</returns>
    public static int GetVersionCode(string versionName)
    {
        var value = "";
        var subVersions = versionName.Split('.');
        for (int i = 0; i < subVersions.Length; ++i)
        {
            if (i == 3)
            {
                value += subVersions[i].PadLeft(3, '0');
                break;
            }
            else
            {
                value += subVersions[i];
            }
        }

        int versionCode = 0;
        int.TryParse(value, out versionCode);
        return versionCode;
    }

    /// <summary>
    /// 版本号比对
    /// </summary>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <returns>-1 v1 &gt; v2, 0 = , 1 =&lt; </returns>
    public static int Compare(string v1, string v2)
    {
        if (v1 == v2)
        {
            return 0;
        }

        // A null version ranks below any non-null one.
        if (v1 == null)
        {
            return 1;
        }

        if (v2 == null)
        {
            return -1;
        }

        var strV1 = v1.Split('.');
        var strV2 = v2.Split('.');

        int maxLen = System.Math.Max(strV1.Length, strV2.Length);
        for (int i = 0; i < maxLen; i++)
        {
            string partV1 = string.Empty;
            if (i < strV1.Length)
            {
                partV1 = strV1[i];
            }

            string partV2 = string.Empty;
            if (i < strV2.Length)
            {
                partV2 = strV2[i];
            }

            // Missing or non-numeric parts count as 0, so "1.0" equals "1", and "1.2" ranks below
            // "1.10" because 2 < 10.
            int val1 = 0;
            int val2 = 0;
            int.TryParse(partV1, out val1);
            int.TryParse(partV2, out val2);

            if (val1 > val2)
            {
                return -1;
            }
            if (val1 < val2)
            {
                return 1;
            }
        }

        return 0;
    }
}

}
