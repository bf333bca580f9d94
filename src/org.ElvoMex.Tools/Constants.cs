namespace org.ElvoMex.Tools
{
	public static class Constants
	{
		// Name of the event DynamicModel.Set raises for a key.
		public static string OnChanged(string key) => "On" + key + "Changed";
	}
}
