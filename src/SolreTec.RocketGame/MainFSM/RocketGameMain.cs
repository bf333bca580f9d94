/*
 * Builds the rocket game on top of GameMain. Its model starts with an empty round state and room
 * for 8 places. Its FSM holds the Init and Ready states plus the shared service states. The
 * settings gain a requester that SRocketMainInit and RocketGameUpdater read under
 * "RocketGameClient". Responses pass through the rocket response module, and the middleware
 * converter and game updater are the rocket ones.
 */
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
		protected override PModule Module => PModule.PGamesPilot;

		/// <summary>
		/// MaxPlayerCount bounds the places whose PlayBet CommonUtils.ApplyInfo checks against the
		/// bet list.
		/// </summary>
		protected override DynamicModel CreateModel() => new GameModel(new()
		{
			{"State", new MwGameState()},
			{"MaxPlayerCount", 8}
		});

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
