// Stand-in for NGUI's Localization (the plug-in can't be had here). It reads the game's texts from
// Localization.txt beside the program: a first line naming the columns, then "KEY,text" lines.
using System;
using System.Collections.Generic;
using System.IO;

public static class Localization
{
	private static Dictionary<string, string> sTexts;

	/// <summary>The text of the key, or the key itself when it has none.</summary>
	public static string Get(string key)
	{
		if (sTexts == null)
		{
			sTexts = new Dictionary<string, string>();
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.txt"));
			for (int i = 1; i < lines.Length; i++)
			{
				int comma = lines[i].IndexOf(',');
				if (comma > 0)
				{
					sTexts[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1).Replace("\\n", "\n");
				}
			}
		}
		string text;
		return sTexts.TryGetValue(key, out text) ? text : key;
	}
}
