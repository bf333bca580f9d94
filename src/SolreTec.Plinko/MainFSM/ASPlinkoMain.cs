/*
 * Base for Plinko main-machine states. It keeps the model it was built with and reads the game
 * state and the Plinko client from it. It logs a one-line state summary with a message, and skips
 * the log when no state is stored.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Base.Components;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;
using SolreTec.Plinko._SRC.Internal;

namespace SolreTec.Plinko.MainFSM
{
	public class ASPlinkoMain : AMainState
	{
		DynamicModel _model;
		protected sealed override DynamicModel Model => _model;
		
		public ASPlinkoMain(DynamicModel model)
		{
			_model = model;
		}

		protected MwGameState State => Model.Get("State", (MwGameState) null);
		protected PlinkoGameClientRequester Client => Model.Get("PlinkoGameClient", (PlinkoGameClientRequester) null);
		protected void LogState(string msg)
		{
			if (State == null)
				return;

			Log.Info($"[GAME STATE][status={State.Status}][id={State.Id}][uniqId={State.UniqueId}][kf={State.KfValue}][msg={msg}]");
		}
	}
}
