/*
 * Maps middleware requests to web module messages and back. ToRequest always sends a ping to the
 * game's module path. ToResponse and EventToResponse share _lastServerTime: answers move it
 * forward, an answer older than it is marked expired, and events measure top-win ages against it.
 * One converter instance therefore keeps this ordering for every client that uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using SolreTec.Internal.Proto.GalleNo;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Middleware
{
	public class MiddlewareConverter
	{
		public MiddlewareWebConverter MwWebConverter { get; set; } = new MiddlewareWebConverter();
	}

	// MwRequest <-> web module messages (PWebModuleRequest / PWebModuleResponse / PWebModuleEvent).
	public class MiddlewareWebConverter
	{
		private long _lastServerTime;

		/// <summary>
		/// Any module other than PGamesPilot maps to plinko.
		/// </summary>
		public static string ModulePath(PModule module) => module == PModule.PGamesPilot ? "pilot" : "plinko";

		public virtual PWebModuleRequest ToRequest(MwRequest request)
		{
			// Trx and Token come from the Plinko request, else the Rocket request, else empty. An
			// empty Trx lets GameClient put in its own.
			return new PWebModuleRequest
			{
				Method = "ping",
				Module = ModulePath(request.Module),
				Place = (uint)request.Place,
				PlayersCount = (uint)request.PlayersCount,
				Trx = request.RequestPlinko?.Trx ?? request.RequestRocket?.Trx ?? ByteString.Empty,
				Token = request.RequestPlinko?.Token ?? request.RequestRocket?.Token ?? ByteString.Empty,
			};
		}

		public virtual MwResponse ToResponse(PWebModuleResponse response, PWebModuleRequest request = null)
		{
			var result = new MwResponse { Balances = ToBalances(response.Balances) };
			// Only a strictly older ServerTime is expired; an equal time is not.
			result.IsExpired = response.ServerTime < _lastServerTime;
			_lastServerTime = Math.Max(_lastServerTime, response.ServerTime);
			result.Status = response.Code == 200 ? MwResponseGameStatus.Ok : MwResponseGameStatus.Error;
			result.StatusDescription = response.Error;
			result.Trx = response.Trx;
			result.Currency = response.Currency;
			result.ServerEvents = response.Events;
			if (response.PlinkoConfiguration != null)
				result.GameInfo = new MwGameInfo
				{
					Bets = response.PlinkoConfiguration.Bets.Select(b => (int)b).ToArray(),
					MaxWin = (long)response.PlinkoConfiguration.MaxWin,
				};
			return result;
		}

		public virtual MwResponse EventToResponse(PWebModuleEvent response)
		{
			// Server time is divided by 1000 to get seconds, with the local clock used before any
			// answer. Last 90000 gives now 90: a win at 60 is 30 ago, and one at 95 clamps to 0.
			long now = _lastServerTime > 0 ? _lastServerTime / 1000 : DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			return new MwResponse
			{
				Balances = ToBalances(response.Balances),
				// an event without top wins leaves the model's list as it is
				TopWins = response.TopWins.Count == 0 ? null : response.TopWins
					.Select(w => new MwPlinkoTopWinData { Place = (int)w.Place, Value = (long)w.Value, TimeAgo = Math.Max(0, now - w.Time) })
					.ToList(),
			};
		}

		/// <summary>
		/// A place listed twice makes ToDictionary throw.
		/// </summary>
		private static Dictionary<int, long> ToBalances(IEnumerable<PPlaceBalance> balances) =>
			balances.ToDictionary(b => (int)b.Place, b => b.Balance);
	}
}
