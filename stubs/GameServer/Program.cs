// Stand-in for the studio's game server: console entry, serves until Ctrl+C or the end of standard input.
using System;
using System.Threading;
using SolreTec.Common.Internal.Client;

namespace SolreTec.Server
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var server = new GameServer();
			server.Start(ServerSettings.Url); // the game's setting: --server=URL, env GAME_SERVER_URL, default
			Console.WriteLine($"Game server stand-in listening on {server.Url} (Ctrl+C or end of input stops it)");

			var done = new ManualResetEventSlim();
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; done.Set(); };
			new Thread(() => { while (Console.In.ReadLine() != null) { } done.Set(); }) { IsBackground = true }.Start();
			done.Wait();
			server.Stop();
		}
	}
}
