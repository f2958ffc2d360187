// A small working replacement of the third-party LocalizationText script. The tables are the files of
// Localization/, one a language, copied beside the build: "key=value" lines, values kept with
// their spaces.
using System;
using System.Collections.Generic;
using System.IO;

public static class LocalizationText
{
	private static readonly Dictionary<string, string> table = new Dictionary<string, string>();

	// A language is a SystemLanguage name such as "English"; one with no table reads English.
	public static void SetLanguage(string language)
	{
		string folder = Path.Combine(AppContext.BaseDirectory, "Localization");
		string file = Path.Combine(folder, language + ".txt");
		table.Clear();
		foreach (string line in File.ReadAllLines(File.Exists(file) ? file : Path.Combine(folder, "English.txt")))
		{
			int equals = line.IndexOf('=');
			if (equals > 0)
			{
				table[line.Substring(0, equals)] = line.Substring(equals + 1);
			}
		}
	}

	// A key that the table lacks reads as itself.
	public static string GetText(string key)
	{
		string text;
		return table.TryGetValue(key, out text) ? text : key;
	}
}
