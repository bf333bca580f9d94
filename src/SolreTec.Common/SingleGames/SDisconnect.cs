using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;

namespace SolreTec.Common.SingleGames
{
	// Main FSM "Disconnect": the buttons are off while the updater keeps polling; the first answer that comes
	// back starts the game again from "Init".
	public class SDisconnect : FsmState
	{
		private readonly DynamicModel _model;
		private readonly IGameClient _client;

		public override string StateName => "Disconnect";

		public SDisconnect(DynamicModel model, IGameClient client)
		{
			_model = model;
			_client = client;
			AddEnter(Enter);
			AddUpdate(UpdateThis);
		}

		private void Enter()
		{
			Log.Warn("Game server connection lost");
			_model.Set("DeviceAvailable", false);
		}

		private void UpdateThis()
		{
			if (_client.IsConnected)
				Parent.Change("Init");
		}
	}
}
