using System;
using System.Linq;

namespace SolreTec.Common.Internal.Client
{
	// The game server's address: argument --server=URL, else env GAME_SERVER_URL, else the default.
	public static class ServerSettings
	{
		public const string DefaultUrl = "http://127.0.0.1:5155/";

		private static string _url = Read(Environment.GetCommandLineArgs());

		public static string Url
		{
			get => _url;
			set => _url = value.EndsWith("/") ? value : value + "/";
		}

		public static string Read(string[] args)
		{
			string url = args.Where(a => a.StartsWith("--server=")).Select(a => a.Substring("--server=".Length)).LastOrDefault()
				?? Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? DefaultUrl;
			return url.EndsWith("/") ? url : url + "/";
		}
	}
}
