using System.Collections.Generic;

/// <summary>
/// 语言配置: the game's strings by key (Configs/Language: ID, Text), read on first use. Texts
/// take string.Format placeholders ({0}, {1} ...); ConfigReader turns \n into a line break.
/// </summary>
public static class LangConfig
{
	private static Dictionary<string, string> texts;

	/// <summary>
	/// The text as written; an unknown key gives the key itself.
	/// </summary>
	public static string GetString(string key)
	{
		if (texts == null)
		{
			Init();
		}
		string text;
		if (texts.TryGetValue(key, out text))
		{
			return text;
		}
		return key;
	}

	public static string GetString(string key, params object[] args)
	{
		return string.Format(GetString(key), args);
	}

	private static void Init()
	{
		texts = new Dictionary<string, string>();
		List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/Language");
		foreach (Dictionary<string, string> row in list)
		{
			texts[row["ID"]] = row["Text"];
		}
	}
}
