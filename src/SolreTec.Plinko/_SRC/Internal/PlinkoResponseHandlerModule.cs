/*
 * Handles each middleware response that carries a Plinko part. It stores jackpots and keeps the
 * newer of the incoming and stored game state. It sets "NeedGameSubscribe" when transaction
 * responses keep reporting a status other than Bet, Win or Lose for over 1.5 seconds. Exceptions
 * are logged and swallowed.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;
using System;
using System.Linq;
using UnityEngine;

namespace SolreTec.Plinko._SRC.Internal
{
	public class PlinkoResponseHandlerModule : AResponseHandlerModule
	{
		private DateTime _subscribeCheckTimer;

		public PlinkoResponseHandlerModule(DynamicModel model, int order) : base(model, order)
		{
			_subscribeCheckTimer = DateTime.Now;
		}

		public override void ResponseHandle(MwResponse res)
		{
			try
			{
				if (res.ResponsePlinko != null)
				{
					HandleState(res.ResponsePlinko.GameState, (res.Trx == null || res.Trx.IsEmpty));

					if (res.ResponsePlinko.Jackpots != null)
					{
						Model?.Set("Jackpots", res.ResponsePlinko.Jackpots.Jackpots.ToList());
					}
				}
			}
			catch (Exception e)
			{
				Log.Error($"Response Handle Error: {e}, stackTrace: {e.StackTrace}");
			}
		}

		private void HandleState(MwGameState state, bool isNoTrxResponse)
		{
			if (state == null)
				return;
			
			var model = Model;
			var serverState = model?.Get("State", state);
			// The stored state is replaced only if the incoming one is not older, and an equal
			// CurrentTime counts as newer.
			var useState = serverState == null || (state.CurrentTime >= serverState.CurrentTime)
				? state
				: serverState;
			
			if (useState.TickInterval > 0)
				model?.Set("TickTime", useState.TickInterval);

			DateTime now = DateTime.Now;

			switch (useState.Status)
			{
				case PEventGameState.Bet:
				case PEventGameState.Win:
				case PEventGameState.Lose:
					_subscribeCheckTimer = now;
					break;
			}

			// Responses without a transaction only reset the timer. If transaction responses in
			// another status arrive at 0s and 2s, the flag is set at 2s and the count restarts.
			if (!isNoTrxResponse)
			{
				switch (useState.Status)
				{
					case PEventGameState.Bet:
					case PEventGameState.Win:
					case PEventGameState.Lose:
						_subscribeCheckTimer = now;
						break;
					
					default:
					{
						if (now.Subtract(_subscribeCheckTimer).TotalSeconds > 1.5f)
						{
							model?.Set("NeedGameSubscribe", true);
							_subscribeCheckTimer = now;
							Log.Debug("Set NeedGameSubscribe true");
						}
					} break;
				}
			}
			else
			{
				_subscribeCheckTimer = now;
			}

			model?.Set("RTP", useState.StateName);
			model?.Set("State", useState);
		}
	}
}
