/*
 * Masks listed words in text with asterisks. The word list is loaded lazily by requiring a Lua
 * module and copying the 1-based Lua table DirtyTextFilters. If the list is still empty, loading
 * is retried on every call. FilterText replaces each occurrence of each word, in list order, with
 * one asterisk per character. Later words are therefore matched against text already partly
 * masked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DirtyTextFilter
{
	static List<string> dirtyTextList = new List<string>();

	public static void Init()
	{
        LuaFramework.ULuaManager.instance.Require("DirtyTextFilter");
        dirtyTextList.Clear();

        LuaInterface.LuaTable table = LuaFramework.ULuaManager.instance.getLuaState().GetTable("DirtyTextFilters", true);
        // Lua tables are indexed from 1, hence the inclusive loop from 1 to Length.
        for (int i = 1; i <= table.Length; i++)
        {
            dirtyTextList.Add((string)table[i]);
        }
        table.Dispose();
	}

	public static string FilterText(string sIn)
	{
		if (dirtyTextList.Count <= 0)
		{
			Init();
		}

		string sOut = sIn;
		if (dirtyTextList.Count <= 0)
			return sOut;

		for (int i = 0; i < dirtyTextList.Count; i++)
		{
			string text = dirtyTextList[i];
			if (sOut.Contains(text))   //明确是脏话
			{
				//脏话转换
				sOut = sOut.Replace(text, GetReplaceText(text.Length));
			}
		}

		return sOut;
	}

	///按照字符数量生成相应的星号
	private static string GetReplaceText(int nSize)
	{
		string sOut = "";
		while (nSize > 0)
		{
			sOut += "*";
			nSize--;
		}
		return sOut;
	}
}
