/*
 * Parses a tab-separated config asset into a list of rows, each a dictionary from the header row's
 * column names to unescaped cell text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
public static class ConfigReader
{
	public static List<Dictionary<string, string>> ReadConfigFile(string fileName)
	{
		string str = AssetManager.LoadAsset(fileName, null).ToString();
		string[] rows = null;
		// Splits on CRLF only when one appears after the first character; otherwise it splits on
		// LF alone.
		if (str.IndexOf("\r\n") > 0)
		{
			rows = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
		}
		else
		{
			rows = str.Split(new string[] { "\n" }, StringSplitOptions.None);
		}

		List<Dictionary<string, string>> data = new List<Dictionary<string, string>>();
		string[] keyArray = null;
		for (int i = 0, count = rows.Length; i < count; i++ )
		{
			string row = rows[i];
			string content = row.Trim();
			// Lines starting with # or $, and lines holding only tabs and spaces, are skipped
			// before the header is picked.
			if (content.StartsWith("#") || content.StartsWith("$") || CkeckEffectiveCharNum(content) == 0)
			{
				continue;
			}
			// The first kept line becomes the column keys, so a duplicate key name makes Add
			// throw.
			if (keyArray == null)
			{
				keyArray = content.Split('\t');
				continue;
			}

			Dictionary<string, string> dic = new Dictionary<string, string>();
			string[] nums = content.Split('\t');
			int nLen = nums.Length;
			for (int j = 0, fit = keyArray.Length; j < fit; j++)
			{
				// Missing trailing cells become empty strings, and cells past the header's width
				// are dropped.
				if (j < nLen)
				{
					dic.Add(keyArray[j], System.Text.RegularExpressions.Regex.Unescape(nums[j]));
				}
				else
				{
					dic.Add(keyArray[j], string.Empty);
				}
			}
			data.Add(dic);
		}
		return data;
	}

	private static int CkeckEffectiveCharNum(string str)
	{
		byte[] tempByte = Encoding.UTF8.GetBytes(str);
		int nCount = 0;
		for (int j = 0; j < tempByte.Length; j++)
		{
			if ((tempByte[j] != (byte)9) && (tempByte[j] != (byte)32)) //制表符、空格不入字注
			{
				nCount++;
			}
		}
		return nCount;
	}
}
