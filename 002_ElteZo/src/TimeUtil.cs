/*
 * Converts between Unix-style second counts, DateTime values and display strings, some of them
 * Chinese. Second-based conversions go through Date1970, which is the 1970 epoch shifted by
 * TimeZoneSeconds (default eight hours) and built lazily on first use. Setting TimeZoneSeconds
 * rebuilds that epoch, so later conversions use the new offset. GetTimestamp and
 * GetLocationTimeStamp use their own fixed or local-clock epochs instead.
 */
using System;
using System.Text.RegularExpressions;

public class TimeUtil {
	/// <summary>
	/// The result is wall-clock time in the TimeZoneSeconds zone; with the default offset,
	/// timestamp 0 gives 1970-01-01 08:00.
	/// </summary>
	public static DateTime GetDataTimeByTimestamp(int timestamp) {
		return Date1970.AddSeconds(timestamp);
	}

	public static DateTime GetDataTimeByString(string time) {
		DateTime dateTime = new DateTime();
		// Expects colons in the date too, as "yyyy:MM:dd HH:mm:ss". With no match, the default
		// DateTime (year 1) is returned. Matched but invalid values, such as month 13, make the
		// DateTime constructor throw.
		Regex reg = new Regex(@"(\d{4}):(\d{2}):(\d{2}) (\d{2}):(\d{2}):(\d{2})", RegexOptions.Singleline);
		Match m = reg.Match(time);
		if (m.Success) {
			int year = Convert.ToInt32(m.Groups[1].Value);
			int month = Convert.ToInt32(m.Groups[2].Value);
			int day = Convert.ToInt32(m.Groups[3].Value);
			int hour = Convert.ToInt32(m.Groups[4].Value);
			int minute = Convert.ToInt32(m.Groups[5].Value);
			int second = Convert.ToInt32(m.Groups[6].Value);
			dateTime = new DateTime(year, month, day, hour, minute, second);
		}
		return dateTime;
	}

// 	将服务器返回的时间戳转换成字符串.  timestamp的时区和本地时区可能不一致，不要使用local time. 
	public static string ConvertTimestampToDateString(int timestamp, int now_timestamp = 0) {
		string ret;
		DateTime time = GetDataTimeByTimestamp(timestamp);

		DateTime now;
		// Zero means "use the machine's local clock", which may sit in a different zone from the
		// server timestamp.
		if (now_timestamp == 0) {
			now = DateTime.Now;
		}
		else {
			now = GetDataTimeByTimestamp(now_timestamp);
		}

		// Same, previous and next calendar day get Chinese "today", "yesterday" and "tomorrow"
		// labels. Any other day gets year.month.day with an unpadded month and day, and two-digit
		// hour and minute.
		if (now.Date == time.Date) {
			ret = "今天 " + String.Format("{0:00}:{1:00}", time.Hour, time.Minute);
		}
		else if (now.AddDays(-1).Date == time.Date) {
			ret = "昨天 " + String.Format("{0:00}:{1:00}", time.Hour, time.Minute);
		}
		else if (now.AddDays(1).Date == time.Date) {
			ret = "明天 " + String.Format("{0:00}:{1:00}", time.Hour, time.Minute);
		}
		else {
			ret = time.Year + "." + time.Month + "." + time.Day + String.Format(" {0:00}:{1:00}", time.Hour, time.Minute);
		}
		return ret;
	}

	public static int GetTimestampByDataTime(DateTime dateTime) {
		TimeSpan ts = dateTime - Date1970;
		// This is the inverse of GetDataTimeByTimestamp. Integer division truncates any sub-second
		// part toward zero.
		return (int)(ts.Ticks / TimeSpan.TicksPerSecond); // parameter time timezone is same as date1970 module.
	}

	public static TimeSpan GetDateTimeSpan(DateTime dateTime1, DateTime dateTime2) {
		// Duration() makes the result non-negative, so the order of the two arguments doesn't
		// matter.
		TimeSpan ts1 = new TimeSpan(dateTime1.Ticks);
		TimeSpan ts2 = new TimeSpan(dateTime2.Ticks);
		return ts1.Subtract(ts2).Duration();
	}

	public static long GetTimestamp(DateTime dateTime) {
		// Returns milliseconds (ticks / 10000) since a fixed 08:00 epoch, independent of
		// TimeZoneSeconds.
		DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0, 0);
		return (dateTime.Ticks - dateTimeStart.Ticks) / 10000;
	}

	public static long GetLocationTimeStamp() {
		// Seconds since the UTC epoch, computed as the local clock minus that epoch in local time.
		return (DateTime.Now.Ticks - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks) / TimeSpan.TicksPerSecond;
	}

	public static string GetDateString(DateTime date, bool include_time = false, bool include_year = true) {
		if (include_time == false) {
			if (include_year)
				return string.Format("{0}年{1}月{2}日", date.Year, date.Month, date.Day);
			else
				return string.Format("{0}月{1}日", date.Month, date.Day);
		}
		else {
			if (include_year)
				return string.Format("{0}年{1}月{2}日 {3:D2}:{4:D2}", date.Year, date.Month, date.Day, date.Hour, date.Minute);
			else
				return string.Format("{0}月{1}日 {2:D2}:{3:D2}", date.Month, date.Day, date.Hour, date.Minute);
		}
	}

	/// <summary>
	/// Hours come from TotalHours, so they can exceed 23: 90061 seconds gives "25:01:01".
	/// </summary>
	public static string ConvertSecsToTime(int iLeftSecs) {
		System.TimeSpan ts = new System.TimeSpan(0, 0, iLeftSecs);
		string strHour = "00";
		if ((int)ts.TotalHours <= 9) {
			strHour = "0" + ((int)ts.TotalHours).ToString();
		}
		else {
			strHour = ((int)ts.TotalHours).ToString();
		}

		string strMinute = "00";
		if (ts.Minutes <= 9) {
			strMinute = "0" + ts.Minutes.ToString();
		}
		else {
			strMinute = ts.Minutes.ToString();
		}

		string strSec = "00";
		if (ts.Seconds <= 9) {
			strSec = "0" + ts.Seconds.ToString();
		}
		else {
			strSec = ts.Seconds.ToString();
		}

		string strLoginTime = strHour + ":" + strMinute + ":" + strSec;

		return strLoginTime;
	}


static int TimeZoneSeconds { // Time Zone
    // The cached epoch is rebuilt here, and init_date1970 is set so the Date1970 getter will not
    // rebuild it.
    set {
        ms_time_zone_second = value;
        ms_date1970 = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(ms_time_zone_second);
        init_date1970 = true;
    }
    get {
            return ms_time_zone_second;
    }
    }

    /// <summary>
    /// Default offset of 28800 seconds, which is eight hours.
    /// </summary>
    static int ms_time_zone_second = 60*60*8;
    static bool init_date1970 = false;
    static DateTime ms_date1970;

    static DateTime Date1970 {
        get {
        // The epoch is built lazily on first access when the setter has never run.
        if(!init_date1970){
            ms_date1970 = new System.DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(TimeZoneSeconds);
            init_date1970 = true;
        }
        return ms_date1970;
        }
    }
}
