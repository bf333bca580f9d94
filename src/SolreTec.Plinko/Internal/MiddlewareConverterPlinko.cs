/*
 * Converts between middleware requests and responses and the Plinko web module's protobuf
 * messages. MiddlewareConverterPlinko only installs the Plinko web converter, which adds Plinko
 * fields on top of the base conversion. A bet becomes a "drop" request with its place and amount,
 * and any other Plinko request becomes "init". A response gets a status taken from its code and
 * error text, plus jackpots, cup multipliers and the first drop's result.
 */
using System.Linq;
using Google.Protobuf.Collections;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Internal.Proto.GalleNo;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Plinko.Internal
{
	public class MiddlewareConverterPlinko : MiddlewareConverter
	{
		public MiddlewareConverterPlinko()
		{
			MwWebConverter = new MiddlewareWebConverterPlinko();
		}
	}

	public class MiddlewareWebConverterPlinko : MiddlewareWebConverter
	{
		public override PWebModuleRequest ToRequest(MwRequest request)
		{
			PWebModuleRequest result = base.ToRequest(request);

			// Requests without a Plinko part keep whatever the base conversion produced.
			if (request.RequestPlinko != null)
			{
				if (request.RequestPlinko.Bet != null)
				{
					result.Place = (uint)request.RequestPlinko.Bet.Place;
					result.Bet = (ulong)request.RequestPlinko.Bet.Bet;
					result.Method = "drop";
				}
				else
				{
					result.Method = "init";
				}
			}

			return result;
		}

		public override MwResponse ToResponse(PWebModuleResponse response, PWebModuleRequest request = null)
		{
			MwResponse result = base.ToResponse(response, null);

			// The status from the base conversion is overwritten with one derived from the code
			// and the error text.
			result.Status = ConvertResponseStatus((int)response.Code, response.Error);
			result.StatusDescription = response.Error;

			// ResponsePlinko is always created here, even when the module state is missing, so
			// only its settings and bet can be null.
			result.ResponsePlinko = new MwPlinkoResponse
			{
				GameModule = PModule.PGamesPlinko,
				Jackpots = ConvertJackpots(response.LocalJackpots),
			};

			if (response.PlinkoModuleState != null)
			{
				result.ResponsePlinko.GameSettings = ConvertSettings(response.PlinkoModuleState);
				result.ResponsePlinko.Bet = ConvertBet(response.PlinkoModuleState);
			}

			return result;
		}

		public override MwResponse EventToResponse(PWebModuleEvent response)
		{
			var result = base.EventToResponse(response);
			result.ResponsePlinko = new MwPlinkoResponse();
			result.GameModule = PModule.PGamesPlinko;
			return result;
		}

		/// <summary>
		/// Code 200 maps to Ok, and code 0 or any code of 500 or more maps to Error. For other
		/// codes the error text is matched against the phrases in order, so 400 with "insufficient
		/// balance" gives ErrorInsufficientBalance. Unmatched text falls back to Error.
		/// </summary>
		private MwResponseGameStatus ConvertResponseStatus(int code, string error)
		{
			if (code == 200)
				return MwResponseGameStatus.Ok;

			if (code >= 500 || code == 0)
				return MwResponseGameStatus.Error;

			if (error.Contains("wrong phase for action"))
				return MwResponseGameStatus.ErrorWrongState;
			
			if (error.Contains("bet already placed on this place"))
				return MwResponseGameStatus.ErrorMoreOneBet;
			
			if (error.Contains("no bet placed on this place"))
				return MwResponseGameStatus.ErrorWrongBetState;

			if (error.Contains("insufficient balance"))
				return MwResponseGameStatus.ErrorInsufficientBalance;

			if (error.Contains("wrong bet"))
				return MwResponseGameStatus.ErrorWrongBet;

			return MwResponseGameStatus.Error;
		}

		private PEventJackpots ConvertJackpots(PLocalJackpots jackpots)
		{
			if (jackpots == null)
				return null;

			var result = new PEventJackpots();
			result.Jackpots.AddRange(jackpots.Jackpots.Select(ConvertJackpot));

			return result;
		}

		private PEventJackpot ConvertJackpot(PLocalJackpot jackpot)
		{
			return new PEventJackpot
			{
				JackpotId = jackpot.Id,
				JackpotName = jackpot.Name,
				Accumulate = jackpot.Accumulate,
				Order = (uint)jackpot.Order,
				MinBet = (ulong)jackpot.MinBet,
			};
		}

		private MwPlinkoBet ConvertBet(PModulePlinkoState plinkoState)
		{
			// Only the first drop is read, and a state without drops yields no bet.
			if (plinkoState.Drops == null || plinkoState.Drops.Count == 0)
				return null;

			var drop = plinkoState.Drops[0];
			var result = new MwPlinkoBet
			{
				Place = (int) plinkoState.Place,
				Bet = (long) plinkoState.Bet,
				Kf = (long) drop.Win,
				TotalKf = (long) drop.TotalWin,
				TotalWin = (long) drop.TotalPay,
				Events = drop.Events?.ToArray(),
				CupIndex = drop.BucketIndex
			};

			return result;
		}

		private MwGamePlinkoSettings ConvertSettings(PModulePlinkoState plinkoState)
		{
			// An empty multiplier list leaves the settings null, and SPlinkoMainInit treats that
			// as an error.
			if (plinkoState.BucketMultipliers == null || plinkoState.BucketMultipliers.Count == 0)
				return null;
			
			var result = new MwGamePlinkoSettings();
			result.CupMults = plinkoState.BucketMultipliers?.Select(x => (int) x).ToArray();

			return result;
		}
	}
}
