// Stand-in for the studio's game server: the Pilot (Rocket) crash rounds, computed from the server's clock.
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Internal.Proto.GalleNo;

namespace SolreTec.Server
{
	public partial class GameServer
	{
		public const uint PhaseBet = 0, PhaseFly = 1, PhaseCrash = 2;

		public TimeSpan BetTime { get; set; } = TimeSpan.FromSeconds(5);
		public TimeSpan CrashTime { get; set; } = TimeSpan.FromSeconds(2);
		public double Growth { get; set; } = 0.15; // kf = 100 * e^(Growth * seconds of flight)
		public long MaxCrash { get; set; } = 100000;
		public long TickIntervalMs { get; set; } = 200;

		private static readonly string[] BotNames = { "Alex", "Mia", "Oskar", "Lena", "Jonas", "Eva", "Felix", "Nora", "Paul", "Ida" };

		private class Round
		{
			public ulong Id;
			public DateTime FlyStart, CrashAt, End;
			public long Crash;
			public List<PPilotBet> Bets;
		}

		private readonly List<ulong> _history = new List<ulong>();
		private Round _round;

		private PWebModuleResponse Pilot(PWebModuleRequest request)
		{
			if (request.Method != "state")
				return UnknownMethod();
			var response = Ok();
			response.PilotModuleState = CurrentPilotState();
			response.Balances.AddRange(AllBalances());
			response.LocalJackpots = Jackpots();
			response.PlinkoConfiguration = Configuration();
			return response;
		}

		private PModulePilotState CurrentPilotState()
		{
			DateTime now = Clock();
			_round ??= NewRound(1, now);
			while (now >= _round.End)
			{
				_history.Insert(0, (ulong)_round.Crash);
				if (_history.Count > 20)
					_history.RemoveAt(20);
				_round = NewRound(_round.Id + 1, _round.End);
			}

			var state = new PModulePilotState { RoundId = _round.Id, TickIntervalMs = TickIntervalMs, Kf = 100 };
			if (now < _round.FlyStart)
				state.Phase = PhaseBet;
			else if (now < _round.CrashAt)
			{
				state.Phase = PhaseFly;
				state.Kf = (ulong)Math.Min(_round.Crash - 1, (long)(100 * Math.Exp(Growth * (now - _round.FlyStart).TotalSeconds)));
			}
			else
			{
				state.Phase = PhaseCrash;
				state.Kf = (ulong)_round.Crash;
			}

			state.Bets.AddRange(_round.Bets);
			state.History.AddRange(_history);
			return state;
		}

		private Round NewRound(ulong id, DateTime start)
		{
			ulong mix = unchecked(((ulong)_seed << 32 | id) * 0x9E3779B97F4A7C15UL); // neighbouring seeds give neighbouring draws
			var random = new Random((int)(mix ^ mix >> 29));
			long crash = Math.Min(MaxCrash, Math.Max(100, (long)Math.Floor(99 / (1 - random.NextDouble()))));
			var round = new Round { Id = id, FlyStart = start + BetTime, Crash = crash };
			round.CrashAt = round.FlyStart + TimeSpan.FromSeconds(Math.Log(crash / 100.0) / Growth);
			round.End = round.CrashAt + CrashTime;
			round.Bets = BotNames.OrderBy(n => random.Next()).Take(random.Next(3, 8)).Select(name => new PPilotBet
			{
				Name = name,
				Bet = Bets[random.Next(Bets.Length)],
			}).ToList();
			return round;
		}
	}
}
