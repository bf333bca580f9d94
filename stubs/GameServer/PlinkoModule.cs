// Stand-in for the studio's game server: the Plinko web module (init / drop / ping), balances, top wins, local jackpots.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Google.Protobuf;
using SolreTec.Internal.Proto.GalleNo;

namespace SolreTec.Server
{
	public partial class GameServer
	{
		public const long StartBalance = 10000;
		public const int TopWinCount = 10;
		public const int X2Odds = 5; // one drop in X2Odds passes one x2 nail on its way to the cup

		private class Jackpot
		{
			public ulong Id;
			public string Name;
			public int Order;
			public long MinBet;
			public long Seed;
			public int BasisPoints;
			public long Collected; // 1/10000 cent
		}

		private readonly long[] _balances = new long[PlaceCount];
		private readonly List<PTopWin> _topWins = new List<PTopWin>();
		private readonly List<Jackpot> _jackpots = new List<Jackpot>
		{
			new Jackpot { Id = 1, Name = "Mini", Order = 1, MinBet = 20, Seed = 5000, BasisPoints = 50 },
			new Jackpot { Id = 2, Name = "Major", Order = 2, MinBet = 50, Seed = 20000, BasisPoints = 30 },
			new Jackpot { Id = 3, Name = "Grand", Order = 3, MinBet = 100, Seed = 100000, BasisPoints = 20 },
		};
		private long _trx;

		// 8 rows of nails → 9 cups; x100 multipliers, RTP ≈ 99 % under the binomial(8, ½) fall, before x2 nails
		public uint[] BucketMultipliers { get; set; } = { 560, 210, 110, 100, 50, 100, 110, 210, 560 };
		public ulong[] Bets { get; set; } = { 10, 20, 50, 100, 200, 500, 1000 };

		public long Balance(int place)
		{
			lock (_lock) return _balances[place - 1];
		}

		public void SetBalance(int place, long cents)
		{
			lock (_lock) _balances[place - 1] = cents;
		}

		public PLocalJackpots LocalJackpots()
		{
			lock (_lock) return Jackpots();
		}

		private PWebModuleResponse Plinko(PWebModuleRequest request)
		{
			switch (request.Method)
			{
				case "init": return PlinkoInit(request);
				case "drop": return PlinkoDrop(request);
				case "ping": return WithSnapshot(Ok());
				default: return UnknownMethod();
			}
		}

		private PWebModuleResponse PlinkoInit(PWebModuleRequest request)
		{
			var response = WithSnapshot(Ok());
			response.PlinkoConfiguration = Configuration();
			response.PlinkoModuleState = new PModulePlinkoState { Place = request.Place };
			response.PlinkoModuleState.BucketMultipliers.AddRange(BucketMultipliers);
			return response;
		}

		private PWebModuleResponse PlinkoDrop(PWebModuleRequest request)
		{
			int place = (int)request.Place;
			if (place < 1 || place > PlaceCount)
				return Fail(400, "wrong place");
			if (!Bets.Contains(request.Bet))
				return Fail(400, "wrong bet");
			long bet = (long)request.Bet;
			if (_balances[place - 1] < bet)
				return Fail(400, "insufficient balance");

			int bucket = 0;
			for (int row = 1; row < BucketMultipliers.Length; row++)
				bucket += _random.Next(2);
			uint win = BucketMultipliers[bucket];
			uint totalWin = _random.Next(X2Odds) == 0 ? win * 2 : win;
			long pay = bet * totalWin / 100;

			_balances[place - 1] += pay - bet;
			foreach (var jackpot in _jackpots.Where(j => bet >= j.MinBet))
				jackpot.Collected += bet * jackpot.BasisPoints;
			if (pay > bet)
				AddTopWin(place, pay);

			var drop = new PPlinkoDropResult { Win = win, TotalWin = totalWin, TotalPay = (ulong)pay, BucketIndex = bucket };
			var state = new PModulePlinkoState { Place = (uint)place, Bet = (ulong)bet, TotalWin = totalWin, TotalPay = (ulong)pay };
			state.Drops.Add(drop);
			state.BucketMultipliers.AddRange(BucketMultipliers);

			var response = Ok();
			response.Trx = ByteString.CopyFrom(Encoding.UTF8.GetBytes($"drop-{++_trx}"));
			response.PlinkoModuleState = state;
			response.LocalJackpots = Jackpots();
			response.Balances.Add(new PPlaceBalance { Place = (uint)place, Balance = _balances[place - 1] });
			response.Events.Add(Snapshot());
			return response;
		}

		// the bets list (cents) and the biggest possible pay, for both modules
		private PModulePlinkoConfiguration Configuration()
		{
			var result = new PModulePlinkoConfiguration { MaxWin = Bets.Max() * BucketMultipliers.Max() * 2 / 100 };
			result.Bets.AddRange(Bets);
			return result;
		}

		private void AddTopWin(int place, long pay)
		{
			_topWins.Add(new PTopWin { Place = (uint)place, Value = (ulong)pay, Time = (long)(Clock() - DateTime.UnixEpoch).TotalSeconds });
			_topWins.Sort((a, b) => a.Value != b.Value ? b.Value.CompareTo(a.Value) : b.Time.CompareTo(a.Time));
			if (_topWins.Count > TopWinCount)
				_topWins.RemoveRange(TopWinCount, _topWins.Count - TopWinCount);
		}

		private PLocalJackpots Jackpots()
		{
			var result = new PLocalJackpots();
			result.Jackpots.AddRange(_jackpots.Select(j => new PLocalJackpot
			{
				Id = j.Id, Name = j.Name, Order = j.Order, MinBet = j.MinBet, Accumulate = (ulong)(j.Seed + j.Collected / 10000),
			}));
			return result;
		}

		private IEnumerable<PPlaceBalance> AllBalances() =>
			_balances.Select((balance, i) => new PPlaceBalance { Place = (uint)(i + 1), Balance = balance });

		private PWebModuleEvent Snapshot()
		{
			var result = new PWebModuleEvent { LocalJackpots = Jackpots() };
			result.Balances.AddRange(AllBalances());
			result.TopWins.AddRange(_topWins.Select(w => w.Clone()));
			return result;
		}

		private PWebModuleResponse WithSnapshot(PWebModuleResponse response)
		{
			response.LocalJackpots = Jackpots();
			response.Balances.AddRange(AllBalances());
			response.Events.Add(Snapshot());
			return response;
		}
	}
}
