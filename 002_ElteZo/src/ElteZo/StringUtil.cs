/*
 * Converts between delimited text and int arrays, dictionaries and strings, plus a few display
 * helpers. The parse methods split on both ';' and '|' by default. The dictionary formatters write
 * pairs in Dictionary enumeration order, and StringToDict reads the string-to-string format back.
 */
using System.Text;
using System.Collections.Generic;
using System;

namespace ElteZo
{
    /// <summary>
    /// 字符串字符
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 字符分割符
        /// </summary>
        private static char[] ms_separator = new char[] { ';', '|' };

        /// <summary>
        /// 拆分字符串为整数数组
        /// </summary>
        /// <param name="text"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static int[] ToIntArray(string text, params char[] separator)
        {
            // null gives null and blank text gives an empty array. Items that fail to parse,
            // including empty ones, become 0: "1;x|3" gives [1,0,3] and "1;;2" gives [1,0,2].
            if (text == null)
                return null;

            text = text.Trim();

            if (text.Length == 0)
                return new int[0];

            if (separator == null || separator.Length == 0)
                separator = ms_separator;

            string[] textSplit = text.Split(separator);

            int[] arrayInt = new int[textSplit.Length];

            for (int i = 0; i < textSplit.Length; i++)
            {
                if (!int.TryParse(textSplit[i], out arrayInt[i]))
                    arrayInt[i] = 0;
            }

            return arrayInt;
        }

        /// <summary>
        /// 将字符串拆分成字典(key/value使用符号分割，每个键值对使用分号分割)
        /// </summary>
        /// <param name="text"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static Dictionary<int, int> ToIntDict(string text, params char[] separator)
        {
            // Items alternate key, value over the same separator set, so "1;2|3;4" gives {1:2,
            // 3:4}. A trailing odd item is ignored and empty text gives an empty dictionary. Any
            // item that fails to parse, or any duplicate key, makes the whole result null.
            if (text == null)
                return null;

            if (separator == null || separator.Length == 0)
                separator = ms_separator;

            text = text.Trim();

            string[] textSplit = text.Split(separator);
            Dictionary<int, int> dictInt = new Dictionary<int, int>();

            for (int i = 0; i + 1 < textSplit.Length;)
            {
                int key;
                if (!int.TryParse(textSplit[i++], out key))
                    return null;

                int value;
                if (!int.TryParse(textSplit[i++], out value))
                    return null;

                try
                {
                    dictInt.Add(key, value);
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return dictInt;
        }

        /// <summary>
        /// 将整数数组转化为字符串
        /// </summary>
        /// <param name="valList"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ArrayToString(int[] valList, char separator = ';')
        {
            // An empty array gives an empty string. The separator goes only between items, so
            // [1,2,3] becomes "1;2;3".
            if (valList == null)
                return null;

            StringBuilder msg = new StringBuilder();

            for (int i = 0; i < valList.Length; i++)
            {
                msg.Append(valList[i].ToString());
                if (i < valList.Length - 1)
                {
                    msg.Append(separator);
                }
            }

            return msg.ToString();
        }

		/// <summary>
		/// Writes key, separator1, value, with pairs joined by separator2: {1:2, 3:4} becomes
		/// "1,2;3,4" with the defaults.
		/// </summary>
		public static string DictToString(Dictionary<int, int> valDict, char separator1 = ',', char separator2 = ';')
		{
			if(valDict == null)
				return null;
            
            StringBuilder msg = new StringBuilder();

            bool isFirst = true;
            foreach(var kv in valDict)
            {
                if(!isFirst)
                {
                    msg.Append(separator2);
                }
                else
                {
                    isFirst = false;
                }

                msg.Append(kv.Key);
                msg.Append(separator1);
                msg.Append(kv.Value);
            }

            return msg.ToString();
		}
        
        /// <summary>
        /// Same layout with '=' between key and value, such as "a=1;b=2". StringToDict parses it
        /// back as long as no key or value contains either separator.
        /// </summary>
        public static string DictToString(Dictionary<string, string> valDict, char separator1 = '=', char separator2 = ';')
		{
			if(valDict == null)
				return null;
            
            StringBuilder msg = new StringBuilder();

            bool isFirst = true;
            foreach(var kv in valDict)
            {
                if(!isFirst)
                {
                    msg.Append(separator2);
                }
                else
                {
                    isFirst = false;
                }

                msg.Append(kv.Key);
                msg.Append(separator1);
                msg.Append(kv.Value);
            }

            return msg.ToString();
		}

        /// <summary>
        /// Splits on separator2 and keeps only segments with exactly one separator1: "a=1;b;c=2=3"
        /// yields {a:1}. A repeated key makes Dictionary.Add throw ArgumentException, and msg must
        /// not be null.
        /// </summary>
        public static Dictionary<string, string> StringToDict(string msg, char separator1 = '=', char separator2 = ';')
        {
            string[] strs = msg.Split(separator2);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string s in strs)
            {
                string[] kv = s.Split(separator1);
                if (kv.Length == 2)
                {
                    dict.Add(kv[0], kv[1]);
                }
            }
            return dict;
        }

        /// <summary>
        /// Treats every character above 127 as wide, so any non-ASCII character counts, not only
        /// Chinese ones.
        /// </summary>
        public static bool CheckIsChinese(char c)
        {
            return c > 127;
        }

        /// <summary>
        /// Counts ASCII characters as 1 and all others as 2, so "a中" gives 3; str must not be null.
        /// </summary>
        public static int GetCharLength(string str)
        {
            int total = 0;
            for (int i = 0; i < str.Length; ++i)
            {
                bool result = StringUtil.CheckIsChinese(str[i]);
                total += (result ? 2 : 1);
            }
            return total;
        }

        /// <summary>
        /// 将字符串连接为一个字符串使用分隔符连接
        /// </summary>
        /// <param name="words"></param>
        /// <param name="seperator"></param>
        /// <returns></returns>
        public static string Concat(string[] words, char seperator = ',')
        {
            // null or empty input gives "" rather than null, unlike ArrayToString.
            if (words == null || words.Length == 0)
                return "";

            StringBuilder msg = new StringBuilder();
            for (int i = 0; i < words.Length; i++)
            {
                msg.Append(words[i]);
                if (i < words.Length - 1)
                {
                    msg.Append(seperator);
                }
            }

            return msg.ToString();
        }

        /// <summary>
        /// 将Bytes数组转换为字符串，使用分隔符将Bytes分割开
        /// </summary>
        /// <param name="byteList"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] byteList, char separator = ',')
        {
            // Writes each byte as a decimal number, so {1, 255} gives "1,255"; byteList must not
            // be null.
            StringBuilder msg = new StringBuilder();

            for (int i = 0; i < byteList.Length; i++)
            {
                msg.Append(byteList[i]);
                if (i < byteList.Length - 1)
                {
                    msg.Append(separator);
                }
            }

            return msg.ToString();
        }

        /// <summary>
        /// 将Number转化为字符串
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string NumberToString(long number, int dot = 1)
        {
            // Uses 1024-based units. Values below 1024, including every negative value, come back
            // as the plain number. The "N" format adds group separators and uses the current
            // culture's decimal mark: with dot=1 and a '.' decimal culture, 1536 gives "1.5K" and
            // 3 MiB gives "3.0M".
            if(number < 1024) {
                return number.ToString();
            }
            else if(number < 1024 * 1024) {
                return ((float)number/1024).ToString("N" + dot) + "K";
            } else {
                return ((float)number/1024/1024).ToString("N" + dot) + "M";
            }
        }

        /// <summary>
        /// 字符串转化，如查找\n转化为\\n
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string TransString(string str) {
            // Turns the two-character escapes backslash-n and backslash-t into real newline and
            // tab characters, so a\nb read from data shows as two lines. Other escapes stay as
            // written.
            if (str.Contains("\\n"))
            {
                str = str.Replace("\\n", "\n");
            }
            if (str.Contains("\\t"))
            {
                str = str.Replace("\\t", "\t");
            }
            return str;
        }

    }
}
