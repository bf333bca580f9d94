using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Base.Components.Models;
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Base;
using SolreTec.Plinko._SRC.Internal;

namespace SolreTec.Plinko.Players
{
	// A state of a place's player FSM.
	public abstract class ASPPlinkoBase : FsmState
	{
		protected ASPPlinkoBase(int playerIndex, DynamicModel model)
		{
			PlayerIndex = playerIndex;
			Model = model;
			Cash = new PlayerCash(model, playerIndex);
			Stats = new PlayerStats(model, playerIndex);
			BetControl = new PlayerBetControl(model, playerIndex);
			Bind("OnDisconnect", OnDisconnect);
		}

		public int PlayerIndex { get; }
		protected DynamicModel Model { get; }
		protected PlayerCash Cash { get; }
		protected PlayerStats Stats { get; }
		protected PlayerBetControl BetControl { get; }
		protected IGameClient GameClient => GlobalModelFields.Services.GameClientService.GameClient;
		protected PlinkoGameClientRequester Client => Model.Get("PlinkoGameClient", (PlinkoGameClientRequester)null);

		protected string Field(string name) => CommonUtils.Field(PlayerIndex, name);

		// The request part that brings this place's balance back with the answer.
		protected MwRequest GetBalanceRequest() => new MwRequest { Place = PlayerIndex };

		// A lost connection turns the place off (Status Empty until the game is ready again) and ends what it was
		// waiting for (answers of disposed requests never come).
		private void OnDisconnect()
		{
			Model.Set(Field("Status"), EPlinkoPlayerStateType.Empty);
			if (StateName != "Play")
				Parent.Change("Play");
		}

		// A button of this place while the state has no use for it.
		protected virtual void OnDeviceEvent(ECustomInputCode code, bool pressed)
		{
			if (pressed)
				Stats.Stats.AddStat($"PressIgnored{StateName}");
		}
	}
}
