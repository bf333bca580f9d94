/*
 * Forwards game-state changes to the main state machine. Each applied state is also sent as
 * "OnStateTick". Entering the play or win state sends "OnStateChanged". A bound server-state event
 * sends "OnServerStateChanged" without its argument.
 */
using org.ElvoMex.Core;
using SolreTec.Base.Components;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Base;

namespace SolreTec.Plinko.MainFSM
{
	public class PlinkoStateUpdater : APlinkoStateBehaviour
	{
		protected override void BindOnStart()
		{
			base.BindOnStart();

			AutoBind<MwGameState>("OnServerStateChanged", OnServerStateChanged);
		}

		protected override void ApplyState(MwGameState state)
		{
			base.ApplyState(state);
			
			Settings.Fsm.Invoke("OnStateTick", state);
		}

		protected override void SetPlayState()
		{
			Settings.Fsm.Invoke("OnStateChanged");
		}

		protected override void SetWinState()
		{
			Settings.Fsm.Invoke("OnStateChanged");
		}

		protected void OnServerStateChanged(MwGameState state)
		{
			Settings.Fsm.Invoke("OnServerStateChanged");
		}
	}
}
