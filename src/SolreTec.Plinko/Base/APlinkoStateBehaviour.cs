/*
 * Turns the model's "State" entry into two view calls, using the state present at bind time and
 * each later change. Entering Bet calls SetPlayState, and entering Win or Lose calls SetWinState.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using SolreTec.Common;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Plinko.Base
{
	public abstract class APlinkoStateBehaviour : Binder
	{
		private PEventGameState? _status;

		protected GameSettings Settings => GameSettings.Current;

		protected override void BindOnStart()
		{
			AutoBind<MwGameState>(Constants.OnChanged("State"), ApplyState);
			var state = Model.Get<MwGameState>("State");
			if (state != null)
				ApplyState(state);
		}

		protected virtual void ApplyState(MwGameState state)
		{
			// A repeated status is ignored, so polls that bring the same state do not restart the
			// views. Other statuses are remembered but call nothing.
			if (state.Status == _status)
				return;
			_status = state.Status;
			if (state.Status == PEventGameState.Bet)
				SetPlayState();
			else if (state.Status is PEventGameState.Win or PEventGameState.Lose)
				SetWinState();
		}

		protected abstract void SetPlayState();

		protected abstract void SetWinState();
	}
}
