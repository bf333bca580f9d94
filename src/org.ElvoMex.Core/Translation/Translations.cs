/*
 * Builds the table on the first Get and keeps it for the rest of the process, so later edits to
 * the file are not read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace org.ElvoMex.Core.Translation
{
	// Translation table read once from Resources/translations.txt beside the game (key=value lines, '#' comments).
	public static class Translations
	{
		private static Dictionary<string, string> _table;

		public static string Get(string key) => Table.TryGetValue(key, out var value) ? value : key;

		private static Dictionary<string, string> Table => _table ??= Load(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "translations.txt"));

		private static Dictionary<string, string> Load(string file)
		{
			var table = new Dictionary<string, string>();
			// A missing file gives an empty table, so every Get returns its key.
			if (!File.Exists(file)) return table;
			foreach (var line in File.ReadAllLines(file))
			{
				var split = line.IndexOf('=');
				// Lines without '=', starting with '=' or starting with '#' are skipped; keys and
				// values are trimmed, and a repeated key keeps its last value.
				if (split > 0 && !line.StartsWith("#")) table[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
			}
			return table;
		}
	}
}
