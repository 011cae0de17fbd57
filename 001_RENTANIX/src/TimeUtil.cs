/*
 * Converts between DateTime values and millisecond counts measured from a fixed base moment at
 * 08:00 on the first day of 1970, using raw ticks with no time-zone or Kind conversion.
 */
using System;

namespace RENTANIX
{

public class TimeUtil
{
    /// <summary>
    /// 取得毫秒时间戳。
    /// </summary>
    /// <returns></returns>
    public static long GetTimestamp()
    {
        // Uses the local DateTime.Now exactly as it is.
        return GetTimestamp(DateTime.Now);
    }

    /// <summary>
    /// 取得毫秒时间戳。
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public static long GetTimestamp(DateTime dateTime)
    {
        DateTime UTCBaseTime = new DateTime(1970, 1, 1, 8, 0, 0, 0);
        // The base moment gives 0 and one second later gives 1000. Earlier moments give negative
        // values, and sub-millisecond ticks are truncated.
        return (dateTime.Ticks - UTCBaseTime.Ticks) / TimeSpan.TicksPerMillisecond;
    }

    /// <summary>
    /// 取得时间戳对应的DateTime
    /// </summary>
    /// <param name="timestamp"></param>
    /// <returns></returns>
    public static DateTime GetDateTime(long timestamp)
    {
        DateTime UTCBaseTime = new DateTime(1970, 1, 1, 8, 0, 0, 0);
        return new DateTime(UTCBaseTime.Ticks + timestamp * TimeSpan.TicksPerMillisecond);
    }
}
}
