/*
 * Rocket-specific parts. The request carries a transaction and a token. The answer carries the
 * game state, current bets by place and name, history values and jackpots.
 */
using Google.Protobuf;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Middleware
{
	public class MwRocketRequest
	{
		public ByteString Trx { get; set; }
		public ByteString Token { get; set; }
	}

	public class MwRocketResponse
	{
		public MwGameState GameState { get; set; }
		public MwBet[] CurrentBets { get; set; }
		public long[] History { get; set; }
		public PEventJackpots Jackpots { get; set; }
	}

	public class MwBet
	{
		public int Place { get; set; }
		public string Name { get; set; }
		public long Bet { get; set; }
	}
}
