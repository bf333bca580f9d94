/*
 * Ready state of the main machine. On entry it marks the model ready and the device available,
 * then logs. It then asks the server for state, current bets and info, applies any info it gets,
 * and tells every player machine to refresh its bet.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Base.Components;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Players;
using UniRx;
using UnityEngine;

namespace SolreTec.Plinko.MainFSM
{
	public class SPlinkoReady : ASPlinkoMain
	{
		public override string StateName => "Ready";

		public SPlinkoReady(DynamicModel model) : base(model)
		{
			AddEnter(Enter);
			// Enter is registered first, so the model flags are set before the refresh request
			// goes out.
			AddEnter(RefreshInfo);
		}

		public void Enter()
		{
			Model.Set("ReadyState", true);
			Model.Set("DeviceAvailable", true);

			PlaySounds();

			LogState("ready");
		}

		protected virtual void PlaySounds()
		{
		}

		public void RefreshInfo()
		{
			var request = new MwPlinkoRequest()
			{
				RequestState = true,
				RequestCurrentBets = true,
				RequestGameInfo = true
			};
			
			Client.Request(request, null, true, 0, true)
				.ObserveOnMainThread()
				.Subscribe(res =>
				{
					if (res.GameInfo != null)
					{
						CommonUtils.ApplyInfo(Model, res.GameInfo);
					}
					else
					{
						Log.Warn("Info is NULL");
					}

					InvokeAllPlayers("OnPlayerBetRefresh");
				}, Log.Error);
		}
	}
}
