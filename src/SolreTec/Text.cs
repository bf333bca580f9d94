using System.Globalization;
using org.ElvoMex.Core.Translation;

namespace SolreTec
{
	// Translated text of a key formatted with args; a missing key gives the key itself.
	public static class Text
	{
		public static string Get(string key, params object[] args)
		{
			var text = Translations.Get(key);
			return args.Length == 0 ? text : string.Format(CultureInfo.InvariantCulture, text, args);
		}
	}
}
