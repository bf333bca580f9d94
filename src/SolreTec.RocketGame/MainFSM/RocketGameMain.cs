using System.Collections.Generic;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.RocketGame._SRC.RocketInternal;
using SolreTec.RocketGame.Internal;
using SolreTec.RocketGame.RocketInternal;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.RocketGame.MainFSM
{
	public class RocketGameMain : GameMain
	{
		// The cabinet's Rocket bets (cents); every place starts on the smallest.
		private static readonly int[] Bets = { 10, 20, 50, 100, 200, 500, 1000 };

		protected override PModule Module => PModule.PGamesPilot;

		protected override DynamicModel CreateModel()
		{
			var model = new GameModel(new()
			{
				{"State", new MwGameState()},
				{"MaxPlayerCount", 8},
				{"BetArray", Bets},
			});
			for (int place = 1; place <= 8; place++)
				model.Set(CommonUtils.Field(place, "PlayBet"), (long)Bets[0]);
			return model;
		}

		protected override FSM CreateFsm()
		{
			var fsm = new FSM();
			fsm.Add(new SRocketMainInit(Settings.Model));
			fsm.Add(new SRocketReady(Settings.Model));
			CommonUtils.AddServiceStates(fsm, Settings.Model, Client);
			return fsm;
		}

		protected override void SetSettings()
		{
			base.SetSettings();
			Settings.Model.Set("RocketGameClient", new RocketGameClientRequester(Model, Client));
		}

		protected override ResponseHandler CreateResponseHandler(DynamicModel model) =>
			new ResponseHandler(model, true, new List<AResponseHandlerModule> { new RocketResponseHandlerModule(model, 10) });

		protected override MiddlewareConverter CreateMiddlewareConverter() => new MiddlewareConverterRocket();

		protected override GameUpdater CreateGameUpdater(DynamicModel model, IGameClient client) => new RocketGameUpdater(model, client);
	}
}
