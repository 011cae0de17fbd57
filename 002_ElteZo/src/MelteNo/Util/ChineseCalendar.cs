/*
 * Holds one Gregorian date and derives everything else from it. The Date setter checks the
 * supported lunisolar range, then computes and stores the lunar year, month, day and leap flag.
 * The lunar, zodiac and ganzhi-year and ganzhi-month properties read those stored fields.
 * Gregorian properties read _date directly. The ganzhi day and the twenty-eight mansions count
 * days from fixed reference dates, and solar terms are computed on every call from a fixed base
 * plus multiples of the tropical year. NextDay and PervDay return new instances and leave this one
 * unchanged.
 */
using System;
using System.Globalization;

namespace MelteNo.Util
{
    /// <summary>
    /// 公历日期及其农历、干支、生肖、节气、星座、节日。
    /// The lunar date comes from .NET's ChineseLunisolarCalendar (1901-02-19 to 2101-01-28); the
    /// solar terms from the usual table of minutes after the first term of 1900.
    /// </summary>
    public class ChineseCalendar
    {
        /// <summary>
        /// A single static calendar shared by all instances.
        /// </summary>
        private static readonly ChineseLunisolarCalendar LunarCalendar = new ChineseLunisolarCalendar();

        private const string GanStr = "甲乙丙丁戊己庚辛壬癸";
        private const string ZhiStr = "子丑寅卯辰巳午未申酉戌亥";
        private const string AnimalStr = "鼠牛虎兔龙蛇马羊猴鸡狗猪";
        /// <summary>
        /// Indexed by digit value, so the character for digit d is NumStr[d].
        /// </summary>
        private const string NumStr = "〇一二三四五六七八九";
        /// <summary>
        /// Indexed by lunar month minus one; the eleventh and twelfth months use their traditional
        /// names 冬 and 腊.
        /// </summary>
        private static readonly string[] MonthNames = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        /// <summary>
        /// Indexed by _cDay / 10, for example day 21 gives index 2, which is 廿.
        /// </summary>
        private static readonly string[] DayTens = { "初", "十", "廿", "三" };
        /// <summary>
        /// Indexed by (int)DayOfWeek, which counts Sunday as 0.
        /// </summary>
        private static readonly string[] WeekDayNames = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        // 二十四节气，从小寒起
        private static readonly string[] SolarTermNames = {
            "小寒", "大寒", "立春", "雨水", "惊蛰", "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至",
            "小暑", "大暑", "立秋", "处暑", "白露", "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至" };
        // 各节气距当年小寒的分钟数
        private static readonly int[] SolarTermMinutes = {
            0, 21208, 42467, 63836, 85337, 107014, 128867, 150921, 173149, 195551, 218072, 240693,
            263343, 285989, 308563, 331033, 353350, 375494, 397447, 419210, 440795, 462224, 483532, 504758 };
        // 1900 年小寒 (UTC)，回归年的分钟数
        private static readonly DateTime SolarTermBase = new DateTime(1900, 1, 6, 2, 5, 0, DateTimeKind.Utc);
        /// <summary>
        /// 365.2422 days multiplied by 1440 minutes per day.
        /// </summary>
        private const double TropicalYearMinutes = 525948.766;

        // 二十八星宿，按日轮转；2007-09-13 为角宿日
        private static readonly string[] ConstellationNames = {
            "角木蛟", "亢金龙", "氐土貉", "房日兔", "心月狐", "尾火虎", "箕水豹",
            "斗木獬", "牛金牛", "女土蝠", "虚日鼠", "危月燕", "室火猪", "壁水獝",
            "奎木狼", "娄金狗", "胃土彘", "昴日鸡", "毕月乌", "觜火猴", "参水猿",
            "井木犴", "鬼金羊", "柳土獐", "星日马", "张月鹿", "翼火蛇", "轸水蚓" };
        private static readonly DateTime ConstellationReferDay = new DateTime(2007, 9, 13);

        // 1900-01-01 为甲戌日（六十甲子第 10 位）
        private static readonly DateTime GanZhiDayReferDay = new DateTime(1900, 1, 1);
        /// <summary>
        /// Zero-based position in the sixty cycle: GanZhi(10) takes 10 % 10 = 0 for 甲 and 10 % 12 =
        /// 10 for 戌.
        /// </summary>
        private const int GanZhiDayReferIndex = 10;

        // 农历节日 MMDD
        private static readonly string[][] LunarHolidays = {
            new[] { "0101", "春节" }, new[] { "0115", "元宵节" }, new[] { "0202", "龙抬头" },
            new[] { "0505", "端午节" }, new[] { "0707", "七夕" }, new[] { "0715", "中元节" },
            new[] { "0815", "中秋节" }, new[] { "0909", "重阳节" }, new[] { "1208", "腊八节" },
            new[] { "1223", "小年" } };
        // 公历节日 MMDD
        private static readonly string[][] SolarHolidays = {
            new[] { "0101", "元旦" }, new[] { "0214", "情人节" }, new[] { "0308", "妇女节" },
            new[] { "0312", "植树节" }, new[] { "0401", "愚人节" }, new[] { "0501", "劳动节" },
            new[] { "0504", "青年节" }, new[] { "0601", "儿童节" }, new[] { "0701", "建党节" },
            new[] { "0801", "建军节" }, new[] { "0910", "教师节" }, new[] { "1001", "国庆节" },
            new[] { "1224", "平安夜" }, new[] { "1225", "圣诞节" } };
        // 按星期的节日：月份、第几个、星期几
        private static readonly object[][] WeekHolidays = {
            new object[] { 5, 2, DayOfWeek.Sunday, "母亲节" },
            new object[] { 6, 3, DayOfWeek.Sunday, "父亲节" },
            new object[] { 11, 4, DayOfWeek.Thursday, "感恩节" } };

        private DateTime _date;
        private int _cYear;
        /// <summary>
        /// Holds 1 to 12; a leap month is folded into the number of the month it repeats, and
        /// _cIsLeapMonth marks it.
        /// </summary>
        private int _cMonth;
        private int _cDay;
        private bool _cIsLeapMonth;

        /// <summary>
        /// Validation happens in two steps: an impossible Gregorian date such as 2023-02-30 fails
        /// here, and a date outside the lunar range fails in the Date setter.
        /// </summary>
        public ChineseCalendar(int year, int month, int day)
        {
            DateTime date;
            try
            {
                date = new DateTime(year, month, day);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new ChineseCalendarException("非法日期 " + year + "-" + month + "-" + day);
            }
            Date = date;
        }

        /// <summary>
        /// Used by NextDay and PervDay; the DateTime is already valid, so only the range check in
        /// the setter applies.
        /// </summary>
        private ChineseCalendar(DateTime date)
        {
            Date = date;
        }

        public DateTime Date
        {
            get { return _date; }
            set
            {
                // The range check covers the whole DateTime, and the time of day is kept because
                // ChineseHour reads it.
                if (value < LunarCalendar.MinSupportedDateTime || value > LunarCalendar.MaxSupportedDateTime)
                {
                    throw new ChineseCalendarException("日期超出农历范围 " + value.ToString("yyyy-MM-dd"));
                }
                _date = value;
                _cYear = LunarCalendar.GetYear(value);
                // In a leap year GetMonth returns 1 to 13, with the leap month numbered directly
                // after the month it repeats.
                int month = LunarCalendar.GetMonth(value);
                // Returns that 1-based position, or 0 when the year has no leap month.
                int leapMonth = LunarCalendar.GetLeapMonth(_cYear);
                _cIsLeapMonth = leapMonth > 0 && month == leapMonth;
                // Example: with a leap month after the fourth month, GetLeapMonth gives 5.
                // GetMonth 5 is then the leap fourth month (_cMonth 4), and GetMonth 6 becomes
                // _cMonth 5.
                _cMonth = leapMonth > 0 && month >= leapMonth ? month - 1 : month;
                _cDay = LunarCalendar.GetDayOfMonth(value);
            }
        }

        public ChineseCalendar NextDay()
        {
            // A step past the last supported day goes through the setter and throws
            // ChineseCalendarException.
            return new ChineseCalendar(_date.AddDays(1));
        }

        public ChineseCalendar PervDay()
        {
            return new ChineseCalendar(_date.AddDays(-1));
        }

        #region 公历
        public DayOfWeek WeekDay
        {
            get { return _date.DayOfWeek; }
        }

        public string WeekDayStr
        {
            get { return WeekDayNames[(int)_date.DayOfWeek]; }
        }

        public string DateString
        {
            // Numbers are not padded, for example 公元2024年3月5日.
            get { return "公元" + _date.Year + "年" + _date.Month + "月" + _date.Day + "日"; }
        }

        public bool IsLeapYear
        {
            get { return DateTime.IsLeapYear(_date.Year); }
        }

        /// <summary>
        /// 西洋星座
        /// </summary>
        public string Constellation
        {
            get
            {
                // Packs month and day, for example 21 March gives 321; dates from 22 December to
                // 19 January match no range and fall through to 摩羯座.
                int md = _date.Month * 100 + _date.Day;
                if (md >= 321 && md <= 419) return "白羊座";
                if (md >= 420 && md <= 520) return "金牛座";
                if (md >= 521 && md <= 621) return "双子座";
                if (md >= 622 && md <= 722) return "巨蟹座";
                if (md >= 723 && md <= 822) return "狮子座";
                if (md >= 823 && md <= 922) return "处女座";
                if (md >= 923 && md <= 1023) return "天秤座";
                if (md >= 1024 && md <= 1122) return "天蝎座";
                if (md >= 1123 && md <= 1221) return "射手座";
                if (md >= 120 && md <= 218) return "水瓶座";
                if (md >= 219 && md <= 320) return "双鱼座";
                return "摩羯座";
            }
        }

        public string DateHoliday
        {
            get
            {
                // The zero-padded form, such as "0501", matches the table keys; the first match
                // wins, and an empty string means no holiday.
                string md = _date.ToString("MMdd");
                foreach (var h in SolarHolidays)
                {
                    if (h[0] == md) return h[1];
                }
                return "";
            }
        }

        public string WeekDayHoliday
        {
            get
            {
                foreach (var h in WeekHolidays)
                {
                    // The week of the month comes from the day number: days 1 to 7 give 1 and days
                    // 8 to 14 give 2. So 12 May on a Sunday matches 母亲节.
                    int nth = (_date.Day - 1) / 7 + 1;
                    if ((int)h[0] == _date.Month && (int)h[1] == nth && (DayOfWeek)h[2] == _date.DayOfWeek)
                    {
                        return (string)h[3];
                    }
                }
                return "";
            }
        }
        #endregion

        #region 农历
        public int ChineseYear
        {
            get { return _cYear; }
        }

        public int ChineseMonth
        {
            get { return _cMonth; }
        }

        public int ChineseDay
        {
            get { return _cDay; }
        }

        public bool IsChineseLeapMonth
        {
            get { return _cIsLeapMonth; }
        }

        /// <summary>
        /// 该农历年有闰月
        /// </summary>
        public bool IsChineseLeapYear
        {
            // Answers for the lunar year, not the Gregorian one, so a Gregorian date can belong to
            // a lunar year with a leap month.
            get { return LunarCalendar.GetLeapMonth(_cYear) > 0; }
        }

        public string ChineseYearString
        {
            get
            {
                string s = "";
                // Converts digit by digit: 2024 gives 二〇二四年.
                foreach (char c in _cYear.ToString())
                {
                    s += NumStr[c - '0'];
                }
                return s + "年";
            }
        }

        public string ChineseMonthString
        {
            // A leap month gets the 闰 prefix, for example the leap fourth month gives 闰四月.
            get { return (_cIsLeapMonth ? "闰" : "") + MonthNames[_cMonth - 1] + "月"; }
        }

        public string ChineseDayString
        {
            get
            {
                // Days 10, 20 and 30 need special cases because the general rule would give 十〇, 廿〇
                // and 三〇.
                switch (_cDay)
                {
                    case 10: return "初十";
                    case 20: return "二十";
                    case 30: return "三十";
                }
                // Examples: 3 gives 初三, 15 gives 十五 and 21 gives 廿一.
                return DayTens[_cDay / 10] + NumStr[_cDay % 10];
            }
        }

        public string ChineseDateString
        {
            get { return "农历" + ChineseYearString + ChineseMonthString + ChineseDayString; }
        }

        public string ChineseCalendarHoliday
        {
            get
            {
                // Days of a leap month get no lunar holiday, so a leap fifth month's fifth day is
                // not 端午节.
                if (_cIsLeapMonth) return "";
                // 除夕：正月初一的前一天
                if (_date < LunarCalendar.MaxSupportedDateTime)
                {
                    DateTime next = _date.AddDays(1);
                    if (LunarCalendar.GetMonth(next) == 1 && LunarCalendar.GetDayOfMonth(next) == 1)
                    {
                        return "除夕";
                    }
                }
                // Builds the lunar MMDD key, for example month 8, day 15 gives "0815".
                string md = _cMonth.ToString("00") + _cDay.ToString("00");
                foreach (var h in LunarHolidays)
                {
                    if (h[0] == md) return h[1];
                }
                return "";
            }
        }

        /// <summary>
        /// 生肖序号，鼠为 1
        /// </summary>
        public int Animal
        {
            // The double modulo keeps the result non-negative. For 2024, (2020 % 12) + 1 = 5,
            // which is 龙.
            get { return ((_cYear - 4) % 12 + 12) % 12 + 1; }
        }

        public string AnimalString
        {
            get { return AnimalStr[Animal - 1].ToString(); }
        }

        public string GanZhiYearString
        {
            // For 2024, 2020 % 60 = 40, and 40 gives 甲 (40 % 10 = 0) and 辰 (40 % 12 = 4), so the
            // result is 甲辰.
            get { return GanZhi(_cYear - 4) + "年"; }
        }

        /// <summary>
        /// 月干支按农历月：正月为寅月，甲己之年丙作首
        /// </summary>
        public string GanZhiMonthString
        {
            get
            {
                int yearGan = ((_cYear - 4) % 10 + 10) % 10;
                // The first month's stem is (yearGan % 5) * 2 + 2. For a 甲 year that gives 2 (丙),
                // and the twelfth month gives (0 + 2 + 11) % 10 = 3 (丁).
                int gan = ((yearGan % 5) * 2 + 2 + _cMonth - 1) % 10;
                // The first month maps to 2 (寅) and the twelfth to 13 % 12 = 1 (丑).
                int zhi = (_cMonth + 1) % 12;
                return GanStr[gan].ToString() + ZhiStr[zhi] + "月";
            }
        }

        public string GanZhiDayString
        {
            get
            {
                // Using .Date drops the time of day, so the whole day counts as one ganzhi day.
                int days = (int)(_date.Date - GanZhiDayReferDay).TotalDays;
                return GanZhi(GanZhiDayReferIndex + days) + "日";
            }
        }

        public string GanZhiDateString
        {
            get { return GanZhiYearString + GanZhiMonthString + GanZhiDayString; }
        }

        /// <summary>
        /// 二十八星宿
        /// </summary>
        public string ChineseConstellation
        {
            get
            {
                int offset = (int)(_date.Date - ConstellationReferDay).TotalDays;
                // The double modulo keeps dates before the reference day inside the 28-entry
                // table.
                return ConstellationNames[(offset % 28 + 28) % 28];
            }
        }

        /// <summary>
        /// 时辰（由 Date 的钟点）
        /// </summary>
        public string ChineseHour
        {
            // Each branch spans two hours starting at odd hours: 23 and 0 give 子, and 1 and 2 give
            // 丑.
            get { return ZhiStr[((_date.Hour + 1) / 2) % 12] + "时"; }
        }
        #endregion

        #region 节气
        /// <summary>
        /// 当天的节气，不是节气则为空串
        /// </summary>
        public string ChineseTwentyFourDay
        {
            get
            {
                // All 24 terms of the Gregorian year are recomputed on each read.
                for (int i = 0; i < 24; i++)
                {
                    // The table starts with 小寒 in January, so each term of a given Gregorian year
                    // is looked up with that same year.
                    if (SolarTermDate(_date.Year, i) == _date.Date)
                    {
                        return SolarTermNames[i];
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 之前最近的节气（不含当天）及其日期
        /// </summary>
        public string ChineseTwentyFourPrevDay
        {
            get
            {
                // Searches this year from its last term backwards, then the previous year. For 3
                // January nothing in the current year is earlier, so the previous year's 冬至 is
                // returned.
                for (int year = _date.Year; year >= _date.Year - 1; year--)
                {
                    for (int i = 23; i >= 0; i--)
                    {
                        DateTime d = SolarTermDate(year, i);
                        if (d < _date.Date)
                        {
                            return string.Format("{0}[{1}]", SolarTermNames[i], d.ToString("yyyy-MM-dd"));
                        }
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 之后最近的节气（不含当天）及其日期
        /// </summary>
        public string ChineseTwentyFourNextDay
        {
            get
            {
                // Mirrors the previous-term search: this year from 小寒 forward, then the next year.
                for (int year = _date.Year; year <= _date.Year + 1; year++)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        DateTime d = SolarTermDate(year, i);
                        if (d > _date.Date)
                        {
                            return string.Format("{0}[{1}]", SolarTermNames[i], d.ToString("yyyy-MM-dd"));
                        }
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 某年第 n 个节气（0 为小寒）的北京日期
        /// </summary>
        private static DateTime SolarTermDate(int year, int n)
        {
            // Example: year 1900, n = 0 gives 0 minutes. For 2024, n = 0, 124 tropical years come
            // to about 45290.03 days, which lands on 2024-01-06.
            double minutes = TropicalYearMinutes * (year - 1900) + SolarTermMinutes[n];
            // Adding 8 hours gives Beijing time, and .Date then drops the time so that terms
            // compare by day.
            return SolarTermBase.AddMinutes(minutes).AddHours(8).Date;
        }
        #endregion

        private static string GanZhi(int index)
        {
            // Normalizes negative or large indices into the range 0 to 59.
            index = (index % 60 + 60) % 60;
            // Taking the index mod 10 and mod 12 walks the sixty cycle, for example 40 gives 甲辰.
            return GanStr[index % 10].ToString() + ZhiStr[index % 12];
        }
    }
}
