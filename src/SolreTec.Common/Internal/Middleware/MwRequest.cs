/*
 * Request data handed to IGameClient. It names the module, the place and the player count. It also
 * has game-specific parts for Plinko or Rocket, holding transaction, token, bet, flags and ping.
 */
using Google.Protobuf;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Middleware
{
	public class MwRequest
	{
		public PModule Module { get; set; }
		// The place the request is made for (its balance comes back in the answer).
		public int Place { get; set; }
		public int PlayersCount { get; set; }
		public bool SkipFormats { get; set; }
		public MwPlinkoRequest RequestPlinko { get; set; }
		public MwRocketRequest RequestRocket { get; set; }
	}

	public class MwPlinkoRequest
	{
		public ByteString Trx { get; set; }
		public ByteString Token { get; set; }
		public MwPlinkoBet Bet { get; set; }
		public bool RequestGameInfo { get; set; }
		public bool RequestState { get; set; }
		public bool RequestCurrentBets { get; set; }
		public bool RequestJackpotsInfo { get; set; }
		public PPing GamePing { get; set; }
	}
}
