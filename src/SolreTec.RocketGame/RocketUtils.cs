/*
 * Copies a middleware bet's place, name and amount into a new PlayerBot.
 */
using org.ElvoMex.Core.Games.Common;
using SolreTec.Common.Internal.Middleware;

namespace SolreTec.RocketGame
{
	public static class RocketUtils
	{
		public static PlayerBot CreatePlayerBot(MwBet bet) => new PlayerBot
		{
			Place = bet.Place,
			Name = bet.Name,
			Bet = bet.Bet
		};
	}
}
