/*
 * Init state of the Plinko main machine. It requests game info through the Plinko client, then
 * applies info, settings and currency to the model on the main thread. It reports the game ready
 * once "InfoApplied" is true in the model.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using RavingBots.MultiInput.Internal;
using SolreTec.Base.Components;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;
using SolreTec.Plinko._SRC.Internal;
using SolreTec.Plinko.Utils;
using UniRx;

namespace SolreTec.Plinko.MainFSM
{
	public class SPlinkoMainInit : SInit
	{
		public SPlinkoMainInit(DynamicModel model) : base(model)
		{
		}

		protected PlinkoGameClientRequester Client => Model.Get("PlinkoGameClient", (PlinkoGameClientRequester) null);

		public override void RequestGameInfo()
		{
			var request = new MwPlinkoRequest()
			{
				RequestGameInfo = true
			};

			// Missing info or settings are thrown as errors here, so the error branch runs instead
			// of partial data being applied.
			Client.Request(request).Select(res =>
				{
					if (res.GameInfo == null) throw new System.NullReferenceException("Info is NULL");
					if (res.ResponsePlinko.GameSettings == null) throw new System.NullReferenceException("Game Settings is NULL");
					return res;
				})
				.ObserveOnMainThread()
				.Subscribe(res =>
				{
					Log.Info($"Plinko config: {res.GameInfo}");
					CommonUtils.ApplyInfo(Model, res.GameInfo);
					
					PlinkoUtils.ApplySettings(Model, res.ResponsePlinko.GameSettings);
					
					Model.Set("Currency", res.Currency);
					Model.Set("InfoApplied", true);

					InfoApplied = true;
				}, error =>
				{
					// On failure InfoRequested is cleared and nothing is written to the model.
					InfoRequested = false;
					Log.Error(error);
				});
		}

		public override bool CheckGameReady()
		{
			return Model.GetBool("InfoApplied", false);
		}
	}
}
