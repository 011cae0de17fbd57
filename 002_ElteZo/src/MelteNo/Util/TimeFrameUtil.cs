/*
 * Converts second-based timestamps to wall-clock DateTime values shifted by a fixed zone offset,
 * and derives the start of the current and next day from the server time.
 */
using System;

namespace MelteNo.Util
{
	public class TimeFrameUtil
	{
		private static bool isInit = false;
		// 时区时差, 如果是标准时区,28800秒, 即北京时间
		private static int zoneSecond = 28800;
		/// <summary>
		/// Built once, on the first access of DateTime1970, and cached after that.
		/// </summary>
		private static DateTime dateTime1970;

		public static DateTime GetDateTimeByTimeStamp(Int32 timeStamp)
		{
			return DateTime1970.AddSeconds(timeStamp);
		}

		public static DateTime DateTime1970
		{
			get
			{
				if (!isInit)
				{
					// 北京时间 1970/1/1/8
					dateTime1970 = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(zoneSecond);
					isInit = true;
				}
				return dateTime1970;
			}
		}

		public static int GetTodayTimeStamp()
		{
			int timestamp = (int)ElteZo.SystemManager.GetInstance().GetCurrentServerTime();
			// Example: timestamp 100000 maps to Jan 2 11:46:40 on the shifted clock; subtracting
			// 42400 seconds gives 57600, that day's midnight.
			DateTime todayStartTime = GetDateTimeByTimeStamp(timestamp);
			// 当前时间戳减去当天流逝秒数时间差
			return timestamp - todayStartTime.Hour * 3600 - todayStartTime.Minute * 60 - todayStartTime.Second;
		}

		public static int GettomorrowTimeStamp()
		{
			int timestamp = (int)ElteZo.SystemManager.GetInstance().GetCurrentServerTime();
			DateTime todayStartTime = GetDateTimeByTimeStamp(timestamp);
            // 返回明天0点的时间戳
			return timestamp - todayStartTime.Hour * 3600 - todayStartTime.Minute * 60 - todayStartTime.Second + 24 * 3600;
		}

		public static int GetDayPassedSecByStamp(int stamp)
		{
			DateTime dayStart = GetDateTimeByTimeStamp(stamp);

			// Seconds since midnight on the shifted clock.
			return dayStart.Hour * 3600 + dayStart.Minute * 60 + dayStart.Second;
		}
	}
}
