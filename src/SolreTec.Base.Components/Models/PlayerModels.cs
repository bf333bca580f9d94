/*
 * Wraps one place's entries in the shared DynamicModel. Each class keeps only the model and the
 * place number. On every access it reads or writes the place's keys, which CommonUtils.Field
 * builds, so each access sees changes made elsewhere and caches no values. PlayerStats creates the
 * place's StatsCounter entry when it is missing. PlayerBetControl lowers the stored bet to fit
 * BetArray and the balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Model;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;

namespace SolreTec.Base.Components.Models
{
	// A place's money as the model holds it.
	public class PlayerCash
	{
		private readonly DynamicModel _model;
		private readonly int _place;

		public PlayerCash(DynamicModel model, int place)
		{
			_model = model;
			_place = place;
		}

		/// <summary>
		/// Each get reads the model again. Bet narrows the stored long to an int.
		/// </summary>
		public long BalanceReal => _model.GetLong(CommonUtils.Field(_place, "Balance"));
		public int Bet => (int)_model.GetLong(CommonUtils.Field(_place, "PlayBet"));
		public BalanceOffsetStorage BalanceOffsetStorage => _model.Get<BalanceOffsetStorage>(CommonUtils.Field(_place, "BalanceOffsetStorage"));
	}

	// Counters by name (model key "P{n}Stats").
	public class StatsCounter
	{
		/// <summary>
		/// A name that was never added reads as 0, so AddStat on a new name starts from 0. For
		/// example, AddStat("X", 5) called twice gives 10.
		/// </summary>
		private readonly Dictionary<string, long> _values = new Dictionary<string, long>();

		public long Get(string name) => _values.TryGetValue(name, out var value) ? value : 0;

		public void AddStat(string name) => AddStat(name, 1);

		public void AddStat(string name, long value) => _values[name] = Get(name) + value;
	}

	// A place's statistics and log lines.
	public class PlayerStats
	{
		private readonly DynamicModel _model;
		private readonly int _place;

		public PlayerStats(DynamicModel model, int place)
		{
			_model = model;
			_place = place;
			// The counter is created only when none exists, so several PlayerStats for the same
			// place share one StatsCounter.
			if (!model.Has(CommonUtils.Field(place, "Stats")))
				model.Set(CommonUtils.Field(place, "Stats"), new StatsCounter());
		}

		public StatsCounter Stats => _model.Get<StatsCounter>(CommonUtils.Field(_place, "Stats"));

		public void PlayerLogInfo(string message, string color) => Log.Info($"<color={color}>[P{_place}] {message}</color>");

		public void PlayerLogError(string message, string color) => Log.Error($"<color={color}>[P{_place}] {message}</color>");

		// Adds the milliseconds since start to the stat.
		public void SetPing(DateTime start, string stat) => Stats.AddStat(stat, (long)(DateTime.Now - start).TotalMilliseconds);

		// Counts "BalanceMismatch{tag}" when the balance is not balanceBefore + expectedChange.
		public void StatsCheckBalance(long expectedChange, long balanceBefore, string tag)
		{
			long balance = _model.GetLong(CommonUtils.Field(_place, "Balance"));
			// Example: balanceBefore 1000 and expectedChange -50 pass with a balance of 950. A
			// balance of 1000 adds 1 to BalanceMismatch{tag} and logs a warning.
			if (balance == balanceBefore + expectedChange)
				return;
			Stats.AddStat($"BalanceMismatch{tag}");
			Log.Warn($"[P{_place}] balance {balance}, expected {balanceBefore + expectedChange} ({tag})");
		}
	}

	/// <summary>
	/// Keeps a place's bet within the game's bet list and the place's balance.
	/// </summary>
	public class PlayerBetControl
	{
		private readonly DynamicModel _model;
		private readonly int _place;

		public PlayerBetControl(DynamicModel model, int place)
		{
			_model = model;
			_place = place;
		}

		// "PlayBet" → the biggest bet of "BetArray" not above it and covered by the balance (else the smallest bet).
		public void CheckBetDegradation()
		{
			var bets = _model.Get<int[]>("BetArray");
			// With no bet list, the bet is left unchanged.
			if (bets == null || bets.Length == 0)
				return;
			string key = CommonUtils.Field(_place, "PlayBet");
			long bet = _model.GetLong(key);
			long balance = _model.GetLong(CommonUtils.Field(_place, "Balance"));
			// Example: bets [10, 20, 50], bet 50 and balance 30 give allowed [10, 20], so the bet
			// becomes 20. With balance 5 nothing is allowed, so the bet becomes the smallest bet,
			// 10, even though the balance does not cover it.
			var allowed = bets.Where(b => b <= bet && b <= balance).ToArray();
			long lowered = allowed.Length > 0 ? allowed.Max() : bets.Min();
			// The model is written only when the bet actually changes.
			if (lowered != bet)
				_model.Set(key, lowered);
		}
	}
}
