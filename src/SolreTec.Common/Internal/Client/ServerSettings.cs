using System;
using System.Linq;

namespace SolreTec.Common.Internal.Client
{
	// The game server's address: argument --server=URL, else env GAME_SERVER_URL, else the default.
	public static class ServerSettings
	{
		private const string DefaultUrl = "http://127.0.0.1:5155/";

		private static string _url;

		public static string Url
		{
			get => _url ??= Environment.GetCommandLineArgs().Where(a => a.StartsWith("--server=")).Select(a => a.Substring("--server=".Length)).LastOrDefault()
				?? Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? DefaultUrl;
			set => _url = value;
		}
	}
}
