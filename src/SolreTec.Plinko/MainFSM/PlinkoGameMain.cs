/*
 * Assembles the Plinko game. It seeds the model with an empty game state and a player cap of 8. It
 * builds the main machine from the init, ready and shared service states, and supplies per-place
 * player machines, the updater, the response handler with the Plinko module, and the Plinko
 * converter.
 */
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools;
using SolreTec.Common;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko._SRC.Internal;
using SolreTec.Plinko.Internal;
using ZalmeNo.Internal.Proto.Stellar;
using System.Collections.Generic;
using org.ElvoMex.Core;

namespace SolreTec.Plinko.MainFSM
{
	public class PlinkoGameMain : GameMain
	{
		protected override PModule Module => PModule.PGamesPlinko;

		protected override DynamicModel CreateModel() => new GameModel(new()
		{
			{"State", new MwGameState()},
			{"MaxPlayerCount", 8}
		});

		protected override FSM CreateFsm()
		{
			var fsm = new FSM();

			fsm.Add(new SPlinkoMainInit(Settings.Model));
			fsm.Add(new SPlinkoReady(Settings.Model));
			CommonUtils.AddServiceStates(fsm, Settings.Model, Client);

			return fsm;
		}

		protected override FSM CreatePlayerFsm(int place) => SolreTec.Plinko.Players.PlinkoPlayerFsm.Create(place, Settings.Model);

		protected override GameUpdater CreateGameUpdater(DynamicModel model, IGameClient client)
		{
			return new SolreTec.Plinko.Updaters.PlinkoGameUpdater(model, client);
		}

		protected override void SetSettings()
		{
			base.SetSettings();

			// States such as SPlinkoMainInit and SPlinkoReady read this key, so their Client stays
			// null until it is set here.
			Settings.Model.Set("PlinkoGameClient",
				new PlinkoGameClientRequester(Model, GlobalModelFields.Services.GameClientService.GameClient));
		}

		protected override ResponseHandler CreateResponseHandler(DynamicModel model)
		{
			return new ResponseHandler(model, true, new List<AResponseHandlerModule>()
			{
				new PlinkoResponseHandlerModule(model, 10),
			});
		}

		protected override MiddlewareConverter CreateMiddlewareConverter()
		{
			return new MiddlewareConverterPlinko();
		}
	}
}
