/*
 * Static string helpers for UI text: escaping rich-text tags, cutting names to a display width
 * where characters above U+00FF count double, stripping characters outside the Basic Multilingual
 * Plane, and extracting CJK ideographs. CutNickName chains RemoveEmoji with either CutSubstring or
 * GetShortName, and SetNickName writes the result into a UI Text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

namespace MelteNo
{
	public class TextUtil
	{

		/// <summary>
		/// Each "&lt;" gets an empty bold tag after it; for example "&lt;color&gt;" becomes
		/// "&lt;&lt;b&gt;&lt;/b&gt;color&gt;".
		/// </summary>
		public static string FilterRichText(string s)
		{
			#region 刷屏对付 unity
			//unity当显示字符串中存在16进制表示的十六进制颜色等类似数据时,而unity的TextRender无法解析,导致动态聊天区域的无限换行刷屏问题修改
			s = s.Replace("<", "<<b></b>");
			#endregion 刷屏对付 unity
			return s;
		}

		public static int GetLength(string s)
		{
			return s.Length;
		}

		public static void SetNickName(UnityEngine.UI.Text text, string content, int max_len, bool isReplaceByEllipse)
		{
			text.text = CutNickName(content, max_len, isReplaceByEllipse);
		}

		public static string CutNickName(string content, int max_len, bool isReplaceByEllipse)
		{
			string name = content;
			if (string.IsNullOrEmpty(name))
			{
				name = "";
			}
			else
			{
				name = TextUtil.RemoveEmoji(name);
				if (isReplaceByEllipse)
				{
					name = TextUtil.GetShortName(name, max_len);
				}
				else
				{
					name = TextUtil.CutSubstring(name, max_len);
				}
			}
			return name;
		}

		/// <summary>
		/// Cuts to a width budget counted over little-endian UTF-16 bytes. Each character costs 1,
		/// plus 1 more when its high byte is nonzero, so ASCII costs 1 and CJK costs 2. Example:
		/// "ab中" with length 3 counts a=1, b=2, then the low byte of 中 makes 3. The loop stops at
		/// i=5, the high byte is nonzero, so i backs to 4 and the result is "ab".
		/// </summary>
		public static string CutSubstring(string s, int length)
		{
			// A string of at most length/2 characters fits even if every character costs 2.
			if (string.IsNullOrEmpty(s) || (int)(s.Length) <= length / 2)
			{
				return s;
			}
			byte[] bytes = System.Text.ASCIIEncoding.Unicode.GetBytes(s);
			// Every character takes two bytes, so a byte count within the budget means no cut is
			// needed.
			if ((int)(bytes.Length) <= length)
			{
				return s;
			}
			int num = 0;
			int i = 0;

			while (i < bytes.GetLength(0) && num < length)
			{
				if (i % 2 == 0)
				{
					num = num + 1;
				}
				else
				{
					if (bytes[i] > 0)
					{
						num = num + 1;
					}
				}
				i = i + 1;
			}
			if (i % 2 == 1)
			{
				if (((int)(bytes[i])) > 0)
				{
					i = i - 1;
				}
				else
				{
					i = i + 1;
				}
			}
			return System.Text.Encoding.Unicode.GetString(bytes, 0, i);
		}

		public static string splitToSingleWorld(string str, char c)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (!string.IsNullOrEmpty(str))
			{
				char[] chars = str.ToCharArray();
				for (int i = 0; i < chars.Length; i++)
				{
					// Puts a newline between characters, so "abc" becomes "a\nb\nc".
					sb.Append(chars[i]);
					if (i != chars.Length - 1)
					{
						sb.Append("\n");
					}
				}
			}
			return sb.ToString();
		}

		// 去除无法显示的emoji表情
		public static string RemoveEmoji(string txt)
		{
			byte[] bytes = System.Text.ASCIIEncoding.Unicode.GetBytes(txt);
			// The \p{Cs} pass deletes every surrogate code unit, so any character outside the BMP,
			// including most emoji, disappears.
			string res1 = Regex.Replace(System.Text.Encoding.Unicode.GetString(bytes), @"\p{Cs}", "");
			string res2 = Regex.Replace(res1, @"([\uD800-\uDBFF][\uDC00-\uDFFF])+", "");
			return res2;
		}

		public static string GetShortName(string longName, int max_len)
		{

			string shortName = CutSubstring(longName, max_len);
			// The ellipsis is added only when the cut actually shortened the string.
			if (shortName.Length < longName.Length)
			{
				shortName = shortName + "…";
			}

			return shortName;
		}

		//提取除富文本显示规则后的纯汉字字符串
		public static string ExtractChineseTxt(string oriTxt)
		{
			// U+4E00 to U+9FA5 covers the common CJK Unified Ideographs; all other characters, tag
			// text included, are dropped.
			string str = @"[\u4e00-\u9fa5]+";
			MatchCollection results = Regex.Matches(oriTxt, str, RegexOptions.IgnoreCase);
			StringBuilder sb = new StringBuilder();
			foreach (Match r in results)
			{
				sb.Append(r.Value);
			}
			return sb.ToString();
		}

		//除富文本显示规则后的纯汉字字符串分割成string list
		public static ArrayList stringToChineseList(string oriTxt)
		{
			// Every UTF-16 char becomes its own entry; nothing is filtered to Chinese characters.
			ArrayList resultStrList = new ArrayList();
			char[] txtArray = oriTxt.ToCharArray();
			foreach (var t in txtArray)
			{
				resultStrList.Add(t.ToString());
			}
			return resultStrList;
		}

		public static bool strContains(string oriTxt, string searchTxt)
		{
			if (oriTxt.Contains(searchTxt))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Cuts a decimal string to n fractional digits when it has at least that many. Example:
		/// "3.14159" with n=2 has the dot at 1 and cutIndex 4, giving "3.14"; n=0 gives "3".
		/// </summary>
		public static string cutStringWithN(string d, int n)
		{
			string longString = d;
			int index = longString.IndexOf(".");
			if (index == -1 || longString.Length < index + n + 1)
			{
				longString = string.Format("{0:F" + n + "}", d);
			}
			else
			{
				int cutIndex = index;
				if (n != 0)
				{
					cutIndex = index + n + 1;
				}
				longString = longString.Substring(0, cutIndex);
			}
			return longString;
		}

		public static string getSubString(string input, int start, int length)
		{
			return input.Substring(start, length);
		}

	}

}
