/*
 * Builds and caches "TypeFullName.Value" strings for enum values, and exposes an enum's hash code
 * as its integer value.
 */
using System;
using System.Collections.Generic;

namespace RENTANIX
{

/// <summary>
/// 枚举工具。
/// </summary>
public static class EnumUtil
{
    private static Dictionary<Enum, string> _dic = new Dictionary<Enum, string>();

    /// <summary>
    /// 取得Enum的fullname。
    /// </summary>
    /// <param name="e"></param>
    /// <returns></returns>
    public static string GetFullName(this Enum e)
    {
        string fullName = null;

        // The static cache is keyed by the boxed value, so equal values of one enum type share an
        // entry; for example, Red of My.Color becomes "My.Color.Red".
        if (!_dic.TryGetValue(e, out fullName))
        {
            fullName = string.Format("{0}.{1}", e.GetType().FullName, e.ToString());
            _dic[e] = fullName;
        }

        return fullName;
    }


    public static int GetValue(System.Enum e)
    {
        // For enums backed by int, the hash equals the underlying number.
        return e.GetHashCode();
    }
}

}
