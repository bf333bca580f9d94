using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common;

namespace SolreTec.Base.Components
{
	// A state of the game's main FSM.
	public abstract class AMainState : FsmState
	{
		protected abstract DynamicModel Model { get; }

		// Raises the event in every place's player FSM.
		protected void InvokeAllPlayers(string eventName)
		{
			foreach (var player in GameSettings.Current.Players.Values)
				player.Invoke(eventName);
		}
	}
}
