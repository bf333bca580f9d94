/*
 * Formats numbers with the invariant culture, for example 12345 → "123.45", kf 150 → "x1.5" and kf
 * 200 → "x2".
 */
using System.Globalization;

namespace SolreTec
{
	// Money values are in cents, coefficients (kf) in hundredths.
	public static class GameUtils
	{
		public static string FormatValue(long value, string prefix = "", string suffix = "") =>
			prefix + (value / 100m).ToString("0.00", CultureInfo.InvariantCulture) + suffix;

		public static string FormatKfFast(long kf) => "x" + (kf / 100m).ToString("0.##", CultureInfo.InvariantCulture);

		/// <summary>
		/// An empty currency drops the suffix instead of leaving a trailing space.
		/// </summary>
		public static string GetFormattedValueString(long value, string currency) =>
			string.IsNullOrEmpty(currency) ? FormatValue(value) : FormatValue(value, "", " " + currency);
	}
}
