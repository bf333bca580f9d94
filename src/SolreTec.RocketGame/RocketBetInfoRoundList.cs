/*
 * Accumulates the bots seen during one round. A new round id starts an empty list. A bot matching
 * an entry's place, name and bet replaces that entry instead of adding a duplicate.
 */
using System.Collections.Generic;
using org.ElvoMex.Core.Games.Common;

namespace SolreTec.RocketGame
{
	public class RocketBetInfoRoundList
	{
		private List<PlayerBot> _bots = new List<PlayerBot>();
		private long _roundId = -1;

		public List<PlayerBot> UpdateList(long roundId, List<PlayerBot> bots)
		{
			if (roundId != _roundId)
			{
				_roundId = roundId;
				_bots = new List<PlayerBot>();
			}

			foreach (var bot in bots)
			{
				var index = _bots.FindIndex(b => b.Place == bot.Place && b.Name == bot.Name && b.Bet == bot.Bet);
				if (index >= 0)
					_bots[index] = bot;
				else
					_bots.Add(bot);
			}

			return _bots;
		}
	}
}
