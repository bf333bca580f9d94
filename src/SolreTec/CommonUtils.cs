namespace SolreTec
{
	public static partial class CommonUtils
	{
		// Model key of place `index` (places from 1): "P{index}{name}".
		public static string Field(int index, string name) => $"P{index}{name}";
		public static string FieldBalance(int index, string name) => Field(index, name);
		// Event name of place `index`.
		public static string Event(int index, string name) => Field(index, name);
	}
}
