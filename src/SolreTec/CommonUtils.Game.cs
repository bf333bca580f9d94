/*
 * Holds game setup helpers. ApplyInfo stores the server's bets sorted ascending as BetArray and
 * moves each place's PlayBet onto that list. AddServiceStates adds the disconnect state to a game
 * FSM.
 */
using System.Linq;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;

namespace SolreTec
{
	public static partial class CommonUtils
	{
		// "BetArray" and every place's "PlayBet" that is unset or not in the bets list → the smallest bet.
		public static void ApplyInfo(DynamicModel model, MwGameInfo info)
		{
			// A null or empty list leaves BetArray and all PlayBet values untouched.
			if (info.Bets == null || info.Bets.Length == 0)
				return;
			var bets = info.Bets.OrderBy(b => b).ToArray();
			model.Set("BetArray", bets);
			for (int place = 1; place <= model.GetInt("MaxPlayerCount"); place++)
			{
				string key = Field(place, "PlayBet");
				if (!bets.Contains((int)model.GetLong(key)))
					model.Set(key, (long)bets[0]);
			}
		}

		public static void AddServiceStates(FSM fsm, DynamicModel model, IGameClient client)
		{
			fsm.Add(new SDisconnect(model, client));
		}
	}
}
