/*
 * Player state that places one bet. On entry it creates a transaction id, records the real balance
 * and sends a drop request with the place and the current bet. The answer is checked against the
 * earlier balance, logged, and turned into a balance offset for any win and a "DropNewBall" event,
 * then the machine moves to "Play". Errors also lead to "Play", except insufficient balance, which
 * stores an error text and moves to "Error". Leaving the state or a disconnect disposes the
 * pending request.
 */
using System;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Base.Components;
using SolreTec.Base.Components.Models;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Data;
using SolreTec.Plinko._SRC.Internal;
using UniRx;
using UnityEngine;

namespace SolreTec.Plinko.Players
{
	public class SPPlinkoRequestBet : ASPPlinkoBase
	{
		private ByteString _trx;
		private IDisposable _request;
		private long _balanceBefore;
		public override string StateName => "RequestBet";
		
		public SPPlinkoRequestBet(int playerIndex, DynamicModel model) : base(playerIndex, model)
		{
			AddEnter(Enter);
			AddExit(Exit);

			Bind<ECustomInputCode, bool>("OnDeviceEvent", OnDeviceEvent);
			Bind("OnDisconnect", DisposeRequest);
		}

		private void Enter()
		{
			_trx = InternalUtils.CreateTrx();
			_balanceBefore = Cash.BalanceReal;

			SendRequest();
		}

		private void Exit()
		{
			_request?.Dispose();
		}

		private void SendRequest()
		{
			// Without a connection no request is sent, and the player goes straight back to Play.
			if (!GameClient.IsConnected)
			{
				Stats.Stats.AddStat("PlaceBetGameClientNotConnected");
				Parent.Change("Play");
				return;
			}

			int bet = Cash.Bet;
			
			Stats.PlayerLogInfo($"[trx={_trx.ToBase64()}] PLACING BET: {bet}", "yellow");
			Stats.Stats.AddStat("PlaceBetTryCount");

			DateTime timeStart = DateTime.Now;

			var gameRequest = new MwPlinkoRequest()
			{
				Trx = _trx,
				Bet = new MwPlinkoBet
				{
					Place = PlayerIndex, 
					Bet = bet
				}
			};
			
			_request = Client.Request(gameRequest, GetBalanceRequest()).Subscribe(res =>
			{
				Stats.SetPing(timeStart, "PlaceBetPing");

				if (res.ResponsePlinko.Bet == null)
				{
					Debug.LogError("Bet == NULL");
					Stats.Stats.AddStat("PlaceBetErrorNull");
					Stats.StatsCheckBalance(0, _balanceBefore, "PlaceBetErrorNull");
					Parent.Change("Play");
					return;
				}
				
				var placeBet = res.ResponsePlinko.Bet;
				
				// The expected balance change is the win minus the stake: a bet of 100 with a
				// TotalWin of 250 gives +150.
				Stats.StatsCheckBalance(-placeBet.Bet + placeBet.TotalWin, _balanceBefore, "PlaceBet");

				ApplyBet(placeBet, _trx);
				
				Parent.Change("Play");
			}, err =>
			{
				Stats.PlayerLogError($"[trx={_trx.ToBase64()}] PLACE BET ERROR: {err}", "red");

				if (err is GameTcpException<MwResponseGameStatus> tcpException)
				{
					Stats.Stats.AddStat($"PlaceBetError{tcpException.Status}");
					
					switch (tcpException.Status)
					{
						case MwResponseGameStatus.ErrorInsufficientBalance:
						{
							Model.Set(Field("Error"), Text.Get("app.error.balance"));
							Parent.Change("Error");
						} break;

						case MwResponseGameStatus.ErrorWrongBet:
						{
							BetControl.CheckBetDegradation();
							Parent.Change("Play");
						} break;

						default:
						{
							Parent.Change("Play");
						} break;
					}
				}
				else
				{
					Stats.Stats.AddStat($"PlaceBetErrorUnknown{err.Message}");
					Parent.Change("Play");
				}
			});
		}

		private void ApplyBet(MwPlinkoBet placeBet, ByteString trx)
		{
			Stats.Stats.AddStat("PlaceBetSum", placeBet.Bet);

			if (placeBet.TotalWin > 0)
			{
				Stats.PlayerLogInfo($"[trx={trx?.ToBase64()}] BET SUCCESS! [Bet: {placeBet.Bet}], [Win: {placeBet.TotalWin}], [Kf: {placeBet.Kf}], [TotalKf: {placeBet.TotalKf}]]", "green");
				Stats.Stats.AddStat("BetSuccess");
				
				// The win is booked as a negative TakeWin offset for this place, so a TotalWin of
				// 250 adds -250.
				Cash.BalanceOffsetStorage.ChangeBalanceOffset((int)EPlinkoBalanceOffset.TakeWin, -placeBet.TotalWin, PlayerIndex);
			}
			else
			{
				Stats.PlayerLogInfo($"[trx={trx?.ToBase64()}] BET FAIL! [Bet: {placeBet.Bet}]]", "yellow");
				Stats.Stats.AddStat("BetFailed");
			}
			
			// Losing bets raise the event too. GameBallController binds this same event name to
			// start a ball drop for the bet.
			Model.EventManager.Invoke("DropNewBall", placeBet);
		}

		private void DisposeRequest()
		{
			Stats.PlayerLogInfo("Disposing bet request...", "red");
			_request?.Dispose();
		}
	}
}
