using System;

namespace SolreTec.Plinko.Data
{
	// One line of a place's last-bets list.
	public class LastBetStatisticalData
	{
		public DateTime Time { get; set; }
		public long Bet { get; set; }
		public long PayKf { get; set; }
		public long Profit { get; set; }
	}

	// Types of hidden balance offsets (BalanceOffsetStorage); a win is hidden under TakeWin until its ball lands.
	public enum EPlinkoBalanceOffset
	{
		TakeWin = 4,
	}
}
