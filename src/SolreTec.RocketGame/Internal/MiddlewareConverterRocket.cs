/*
 * Converts web-module traffic for the rocket game. MiddlewareConverterRocket only installs
 * MiddlewareWebConverterRocket as its web converter. That converter gives rocket requests the
 * "state" method and maps a response's pilot module state onto MwRocketResponse. Jackpots are
 * copied into every converted response. Round state, bets and history are filled only when a pilot
 * state with a known phase is present.
 */
using System.Linq;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Internal.Proto.GalleNo;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.RocketGame.Internal
{
	public class MiddlewareConverterRocket : MiddlewareConverter
	{
		public MiddlewareConverterRocket()
		{
			MwWebConverter = new MiddlewareWebConverterRocket();
		}
	}

	public class MiddlewareWebConverterRocket : MiddlewareWebConverter
	{
		// Pilot phases 0 bet, 1 fly, 2 crash → Bet (bets open), Win (flying: cash-outs win), Lose (crashed).
		private static readonly PEventGameState[] PhaseStatus = { PEventGameState.Bet, PEventGameState.Win, PEventGameState.Lose };
		/// <summary>
		/// Indexed by the same phase as PhaseStatus, so both arrays must keep the same length and
		/// order.
		/// </summary>
		private static readonly string[] PhaseNames = { "bet", "fly", "crash" };

		public override PWebModuleRequest ToRequest(MwRequest request)
		{
			var result = base.ToRequest(request);
			if (request.RequestRocket != null)
				result.Method = "state";
			return result;
		}

		public override MwResponse ToResponse(PWebModuleResponse response, PWebModuleRequest request = null)
		{
			var result = base.ToResponse(response, request);
			result.GameModule = PModule.PGamesPilot;
			result.ResponseRocket = new MwRocketResponse { Jackpots = ConvertJackpots(response.LocalJackpots) };

			var pilot = response.PilotModuleState;
			// A missing pilot state, or a phase of 3 or more, returns the response with jackpots
			// only and leaves GameState, CurrentBets and History unset.
			if (pilot == null || pilot.Phase >= PhaseStatus.Length)
				return result;

			result.ResponseRocket.GameState = new MwGameState
			{
				UniqueId = (long)pilot.RoundId,
				Status = PhaseStatus[pilot.Phase],
				StateName = PhaseNames[pilot.Phase],
				KfValue = (long)pilot.Kf,
				CurrentTime = response.ServerTime,
				TickInterval = pilot.TickIntervalMs,
			};
			result.ResponseRocket.CurrentBets = pilot.Bets.Select(b => new MwBet
			{
				Place = (int)b.Place,
				Name = b.Name,
				Bet = (long)b.Bet,
			}).ToArray();
			result.ResponseRocket.History = pilot.History.Select(h => (long)h).ToArray();
			return result;
		}

		private static PEventJackpots ConvertJackpots(PLocalJackpots jackpots)
		{
			// Null jackpots give null rather than an empty container.
			if (jackpots == null)
				return null;

			var result = new PEventJackpots();
			result.Jackpots.AddRange(jackpots.Jackpots.Select(j => new PEventJackpot
			{
				JackpotId = j.Id,
				JackpotName = j.Name,
				Accumulate = j.Accumulate,
				Order = (uint)j.Order,
				MinBet = (ulong)j.MinBet,
			}));
			return result;
		}
	}
}
