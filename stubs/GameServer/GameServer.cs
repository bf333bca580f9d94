// Stand-in for the studio's game server: HTTP on loopback, POST /plinko and /pilot with PWebModuleRequest → PWebModuleResponse.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Google.Protobuf;
using SolreTec.Internal.Proto.GalleNo;

namespace SolreTec.Server
{
	public partial class GameServer : IDisposable
	{
		public const int PlaceCount = 8;

		private readonly object _lock = new object();
		private readonly Random _random;
		private readonly int _seed;
		private HttpListener _listener;

		public string Url { get; private set; }
		public const string Currency = "EUR";
		public Func<DateTime> Clock { get; set; } = () => DateTime.UtcNow;

		public GameServer() : this(Environment.TickCount) { }

		public GameServer(int seed)
		{
			_seed = seed;
			_random = new Random(seed);
			for (int i = 0; i < PlaceCount; i++)
				_balances[i] = StartBalance;
		}

		// the address of the game's setting on a free port (for tests)
		public static string FreeUrl()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return new UriBuilder(SolreTec.Common.Internal.Client.ServerSettings.Url) { Port = port }.Uri.ToString();
		}

		public void Start(string url)
		{
			Url = url.EndsWith("/") ? url : url + "/";
			_listener = new HttpListener();
			_listener.Prefixes.Add(Url);
			_listener.Start();
			Task.Run(Loop);
		}

		public void Stop()
		{
			var listener = _listener;
			_listener = null;
			if (listener == null)
				return;
			listener.Stop();
			listener.Close();
		}

		public void Dispose() => Stop();

		private async Task Loop()
		{
			var listener = _listener;
			while (listener != null && listener.IsListening)
			{
				HttpListenerContext context;
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				_ = Task.Run(() => Serve(context));
			}
		}

		private void Serve(HttpListenerContext context)
		{
			try
			{
				string module = context.Request.Url.Segments.Last().Trim('/').ToLowerInvariant();
				if (module != "plinko" && module != "pilot")
				{
					context.Response.StatusCode = 404;
					context.Response.Close();
					return;
				}
				var body = new MemoryStream();
				context.Request.InputStream.CopyTo(body);
				byte[] answer = Handle(module, body.ToArray()).ToByteArray();
				context.Response.ContentType = "application/x-protobuf";
				context.Response.ContentLength64 = answer.Length;
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
				try { context.Response.Abort(); } catch (Exception) { }
			}
		}

		private PWebModuleResponse Handle(string module, byte[] body)
		{
			PWebModuleResponse response;
			try
			{
				var request = PWebModuleRequest.Parser.ParseFrom(body);
				lock (_lock)
					response = module == "plinko" ? Plinko(request) : Pilot(request);
			}
			catch (Exception e)
			{
				response = Fail(500, e.Message);
			}
			response.ServerTime = (long)(Clock() - DateTime.UnixEpoch).TotalMilliseconds;
			return response;
		}

		private PWebModuleResponse Ok() => new PWebModuleResponse { Code = 200, Currency = Currency };

		private static PWebModuleResponse Fail(uint code, string error) => new PWebModuleResponse { Code = code, Error = error };

		private static PWebModuleResponse UnknownMethod() => Fail(400, "unknown method");
	}
}
