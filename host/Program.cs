// The host: plays Unity's part for one game (builds its scene objects, runs frames in real time), takes typed
// commands as the cabinet's buttons and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Plinko.Views.Balls;
using SolreTec.Plinko.Views.GridObjects;
using TMPro;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public const string Help = "type 1..8 + Enter = that place's button, b1..b8 = that place's next bet, p = turn the screen, q = quit";

		public static void Main(string[] args)
		{
			bool rocket = args.Contains("rocket");
			if (!args.Any(a => a.StartsWith("--server=")))
				StartServer();
			if (rocket) Scenes.Rocket(); else Scenes.Plinko();
			Console.WriteLine(Help);
			bool quit = false;
			new Thread(() =>
			{
				for (string line; (line = Console.ReadLine()) != null;)
					foreach (string cmd in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
						PlayerLoop.Post(() => quit |= !Apply(cmd));
				PlayerLoop.Post(() => quit = true);
			}) { IsBackground = true }.Start();

			var screen = new ScreenPrinter(Console.Out, rocket ? Scenes.RocketState : Scenes.PlinkoState);
			var clock = Stopwatch.StartNew();
			double last = 0;
			while (!quit)
			{
				double now = clock.Elapsed.TotalSeconds;
				PlayerLoop.Frame((float)(now - last));
				last = now;
				screen.Print(now);
				Thread.Sleep(33);
			}
			screen.Print(double.MaxValue);
		}

		// the cabinet's bet selector: the place's bet steps up through the game's bets, back to the smallest after the biggest
		static void NextBet(org.ElvoMex.Core.Model.DynamicModel model, string key)
		{
			int[] bets = model.Get<int[]>("BetArray");
			int next = bets.FirstOrDefault(b => b > model.GetLong(key));
			model.Set(key, (long)(next > 0 ? next : bets[0]));
		}

		// the server stand-in in-process on the game's address, unless one already listens there
		static void StartServer()
		{
			try { new SolreTec.Server.GameServer().Start(SolreTec.Common.Internal.Client.ServerSettings.Url); }
			catch (System.Net.HttpListenerException) { }
		}

		// one typed command; false = quit
		public static bool Apply(string cmd)
		{
			if (int.TryParse(cmd, out int place))
			{
				DeviceInput.Press(place, ECustomInputCode.Play, true);
				DeviceInput.Press(place, ECustomInputCode.Play, false);
			}
			else if (cmd.StartsWith("b") && int.TryParse(cmd.Substring(1), out place))
				NextBet(GameSettings.Current.Model, CommonUtils.Field(place, "PlayBet"));
			else if (cmd == "p")
				Screen.SetResolution(Screen.height, Screen.width, Screen.fullScreen);
			else if (cmd == "q")
				return false;
			else
				Console.WriteLine(Help);
			return true;
		}
	}

	// Reads the active objects' texts, groups them by place (nearest IIndexed) or by the top object, prints the changed groups.
	public class ScreenPrinter
	{
		readonly System.IO.TextWriter _out;
		readonly Func<string> _state;
		readonly Dictionary<string, string> _shown = new();
		double _next;

		public ScreenPrinter(System.IO.TextWriter output, Func<string> state)
		{
			_out = output;
			_state = state;
		}

		public void Print(double now)
		{
			if (now < _next)
				return;
			_next = now + 0.5;
			var groups = Read();
			groups["state"] = _state();
			foreach (var group in groups.Where(g => !_shown.TryGetValue(g.Key, out string old) || old != g.Value).ToList())
			{
				_shown[group.Key] = group.Value;
				_out.WriteLine($"{group.Key,-7}| {group.Value}");
			}
			foreach (string gone in _shown.Keys.Except(groups.Keys).ToList())
			{
				_shown.Remove(gone);
				_out.WriteLine($"{gone,-7}| -");
			}
		}

		public static Dictionary<string, string> Read()
		{
			var texts = new List<(string group, string name, string text)>();
			_grid = PlayerLoop.Roots.SelectMany(r => r.GetComponentsInChildren<AGridObject>(false)).ToList();
			foreach (GameObject root in PlayerLoop.Roots)
				Walk(root, root.name, 0, texts);
			return texts.GroupBy(t => t.group).ToDictionary(g => g.Key, g => string.Join("  ",
				g.Select((t, i) => i > 0 && g.ElementAt(i - 1).name == t.name ? t.text : $"{t.name}: {t.text}")));
		}

		static List<AGridObject> _grid;

		static void Walk(GameObject go, string group, int depth, List<(string, string, string)> texts)
		{
			if (!go.activeInHierarchy || go.GetComponent<CanvasGroup>() is CanvasGroup cg && cg.alpha <= 0)
				return;
			if (depth == 1)
				group = go.name;
			if (go.GetComponents<IIndexed>().FirstOrDefault(i => i.Index > 0) is IIndexed indexed)
				group = $"P{indexed.Index}";
			if (go.GetComponent<PlinkoBall>() && _grid.Count > 0) // where a ball is: the nail or cup nearest to it
				texts.Add((group, "At", _grid.OrderBy(g => (g.transform.position - go.transform.position).sqrMagnitude).First().name));
			if (go.GetComponent<TMP_Text>() is TMP_Text t && t.enabled && t.alpha > 0 && !string.IsNullOrEmpty(t.text))
				texts.Add((group, go.transform.parent?.GetComponent<GridNail>() is GridNail nail ? nail.name : go.name, t.text));
			for (int i = 0; i < go.transform.childCount; i++)
				Walk(go.transform.GetChild(i).gameObject, group, depth + 1, texts);
		}
	}
}
