using System.Collections.Generic;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;
using SolreTec.Plinko.Base;
using SolreTec.Plinko.Data;

namespace SolreTec.Plinko.Players
{
	// Waits for the place's Play button (while the game has the buttons on) to drop a ball.
	public class SPPlinkoPlay : ASPPlinkoBase
	{
		public override string StateName => "Play";

		public SPPlinkoPlay(int playerIndex, DynamicModel model) : base(playerIndex, model)
		{
			Bind<ECustomInputCode, bool>("OnDeviceEvent", OnDeviceEvent);
			Bind("OnPlayerBetRefresh", TurnOn);
		}

		// The game is ready (again): the place's panel leaves Empty for Play.
		private void TurnOn()
		{
			if (Model.Get(Field("Status"), EPlinkoPlayerStateType.Empty) == EPlinkoPlayerStateType.Empty)
				Model.Set(Field("Status"), EPlinkoPlayerStateType.Play);
			Model.EventManager.Invoke(CommonUtils.Event(PlayerIndex, "RefreshStatus"));
		}

		protected override void OnDeviceEvent(ECustomInputCode code, bool pressed)
		{
			if (code != ECustomInputCode.Play || !pressed || !Model.GetBool("DeviceAvailable"))
			{
				base.OnDeviceEvent(code, pressed);
				return;
			}
			Parent.Change("RequestBet");
		}
	}

	// Shows the place's "Error" text until a button is pressed.
	public class SPPlinkoError : ASPPlinkoBase
	{
		public override string StateName => "Error";

		public SPPlinkoError(int playerIndex, DynamicModel model) : base(playerIndex, model)
		{
			AddEnter(() => Stats.PlayerLogInfo($"error shown: {Model.GetString(Field("Error"))}", "red"));
			AddExit(() => Model.Set(Field("Error"), string.Empty));
			Bind<ECustomInputCode, bool>("OnDeviceEvent", OnDeviceEvent);
		}

		protected override void OnDeviceEvent(ECustomInputCode code, bool pressed)
		{
			if (pressed)
				Parent.Change("Play");
		}
	}

	public static class PlinkoPlayerFsm
	{
		// The player FSM of a place (Play, RequestBet, Error) and the place's model keys it starts with.
		public static FSM Create(int place, DynamicModel model)
		{
			model.Set(CommonUtils.Field(place, "BalanceOffsetStorage"), new BalanceOffsetStorage());
			model.Set(CommonUtils.Field(place, "LastBets"), new List<LastBetStatisticalData>());
			var fsm = new FSM();
			fsm.Add(new SPPlinkoPlay(place, model));
			fsm.Add(new SPPlinkoRequestBet(place, model));
			fsm.Add(new SPPlinkoError(place, model));
			fsm.Change("Play");
			return fsm;
		}
	}
}
