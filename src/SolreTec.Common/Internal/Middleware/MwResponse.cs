/*
 * Answer data from the game server. It carries a status with its description, the module, the
 * transaction, balances by place, top wins, game info and server events. Game-specific parts hold
 * the Plinko or Rocket results.
 */
using System.Collections.Generic;
using Google.Protobuf;
using SolreTec.Internal.Proto.GalleNo;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Middleware
{
	public enum MwResponseGameStatus
	{
		Ok,
		Error,
		ErrorWrongState,
		ErrorMoreOneBet,
		ErrorWrongBetState,
		ErrorInsufficientBalance,
		ErrorWrongBet,
	}

	public class MwResponse
	{
		public MwResponseGameStatus Status { get; set; }
		public string StatusDescription { get; set; }
		public PModule GameModule { get; set; }
		public ByteString Trx { get; set; }
		// Older than an answer already converted (answers can overtake each other).
		public bool IsExpired { get; set; }
		public string Currency { get; set; }
		// Balance (cents) by place.
		public Dictionary<int, long> Balances { get; set; }
		public List<MwPlinkoTopWinData> TopWins { get; set; }
		public MwGameInfo GameInfo { get; set; }
		public IList<PWebModuleEvent> ServerEvents { get; set; }
		public MwPlinkoResponse ResponsePlinko { get; set; }
		public MwRocketResponse ResponseRocket { get; set; }
	}

	public class MwGameInfo
	{
		public int[] Bets { get; set; }
		public long MaxWin { get; set; }

		/// <summary>
		/// Example: Bets [10, 20] and MaxWin 500 print "bets=[10, 20], maxWin=500".
		/// </summary>
		public override string ToString() => $"bets=[{string.Join(", ", Bets)}], maxWin={MaxWin}";
	}

	public class MwPlinkoResponse
	{
		public PModule GameModule { get; set; }
		public PEventJackpots Jackpots { get; set; }
		public MwGamePlinkoSettings GameSettings { get; set; }
		public MwPlinkoBet Bet { get; set; }
		public MwGameState GameState { get; set; }
	}

	public class MwPlinkoBet
	{
		public int Place { get; set; }
		public long Bet { get; set; }
		/// <summary>
		/// PlinkoPathfinder reads TotalKf / Kf as a power of two, and each doubling is one x2 nail
		/// on the ball's path. For example, Kf 150 and TotalKf 600 give 4, which means two x2
		/// nails.
		/// </summary>
		public long Kf { get; set; }
		public long TotalKf { get; set; }
		public long TotalWin { get; set; }
		public string[] Events { get; set; }
		/// <summary>
		/// The cup the pathfinder steers the ball into, matched against GridCup.Index.
		/// </summary>
		public int CupIndex { get; set; }
	}

	public class MwGamePlinkoSettings
	{
		public int[] CupMults { get; set; }
	}

	public class MwGameState
	{
		public long Id { get; set; }
		public long UniqueId { get; set; }
		/// <summary>
		/// APlinkoStateBehaviour reacts only when this changes. Bet starts play, and Win or Lose
		/// shows the result.
		/// </summary>
		public PEventGameState Status { get; set; }
		public string StateName { get; set; }
		// Server clock, unix milliseconds.
		public long CurrentTime { get; set; }
		// Milliseconds between two polls the server asks for.
		public long TickInterval { get; set; }
		public long KfValue { get; set; }
	}

	public class MwPlinkoTopWinData
	{
		public int Place { get; set; }
		public long Value { get; set; }
		// Seconds since the win.
		public long TimeAgo { get; set; }
	}
}
