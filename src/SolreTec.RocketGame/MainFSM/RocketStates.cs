using System;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;
using SolreTec.RocketGame.RocketInternal;
using UniRx;

namespace SolreTec.RocketGame.MainFSM
{
	// "Init": asks the round state and the bets once; ready when they came (the response module has put the round in the model).
	public class SRocketMainInit : SInit
	{
		public SRocketMainInit(DynamicModel model) : base(model)
		{
		}

		public override void RequestGameInfo()
		{
			Model.Get<RocketGameClientRequester>("RocketGameClient")
				.Request(new MwRocketRequest())
				.Subscribe(res =>
				{
					if (res.GameInfo != null)
						CommonUtils.ApplyInfo(Model, res.GameInfo);
					InfoApplied = true;
				}, error =>
				{
					InfoRequested = false;
					Log.Error(error);
				});
		}
	}

	public class SRocketReady : FsmState
	{
		public override string StateName => "Ready";

		public SRocketReady(DynamicModel model)
		{
			AddEnter(() =>
			{
				model.Set("ReadyState", true);
				model.Set("DeviceAvailable", true);
			});
		}
	}

	// Polls the round state through the requester every "TickTime".
	public class RocketGameUpdater : GameUpdater
	{
		public RocketGameUpdater(DynamicModel model, IGameClient gameClient) : base(model, gameClient, true)
		{
		}

		protected override IObservable<MwResponse> Request()
		{
			var request = new MwRequest();
			InsertMetric(request);
			return Model.Get<RocketGameClientRequester>("RocketGameClient").Request(new MwRocketRequest(), request);
		}
	}
}
