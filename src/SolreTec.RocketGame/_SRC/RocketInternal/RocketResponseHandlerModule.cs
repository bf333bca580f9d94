/*
 * Writes parts of each rocket response into the shared model: game state, current bets with a
 * derived bot list, history and jackpots. HandleState keeps whichever state has the later
 * CurrentTime. It also acts as a watchdog: the timer resets on responses without a trx or in Bet,
 * Win or Lose state, and when another response arrives more than 1.5 s after the last reset, it
 * sets "NeedGameSubscribe".
 */
using System;
using System.Linq;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;
using Google.Protobuf;

namespace SolreTec.RocketGame._SRC.RocketInternal
{
    public class RocketResponseHandlerModule : AResponseHandlerModule
    {
        /// <summary>
        /// Kept across responses. Each update passes it the round UniqueId and the fresh bot list,
        /// and its result becomes "BotsLocal".
        /// </summary>
        private RocketBetInfoRoundList _betInfoRoundListLocal = new RocketBetInfoRoundList();
        private int _stateWithErrorSame;
        private DateTime _subscribeCheckTimer;
        
        public RocketResponseHandlerModule(DynamicModel model, int order) : base(model, order)
        {
            _subscribeCheckTimer = DateTime.Now;
        }
        
        public override void ResponseHandle(MwResponse res)
        {
            if (res.ResponseRocket != null)
            {
                HandleState(res.ResponseRocket.GameState, res.Trx == null || res.Trx.IsEmpty);
                HandleCurrentBets(res.ResponseRocket.CurrentBets, res.ResponseRocket.GameState, res.IsExpired);
                HandleHistory(res.ResponseRocket.History);

                // Jackpots are replaced only when the response carries them.
                if (res.ResponseRocket.Jackpots != null)
                {
                    Model?.Set("Jackpots", res.ResponseRocket.Jackpots.Jackpots.ToList());
                }
            }
        }
        
        private void HandleState(MwGameState state, bool isNoTrxResponse)
        {
            if (state == null)
            {
                return;
            }

            // The incoming state is the default, so on the first response it is compared against
            // itself.
            var lastState = Model?.Get("State", state);
            
            // A stale state loses. Example: stored CurrentTime 120 and incoming 100 keep the
            // stored state, which is written back unchanged below.
            var currentState = state.CurrentTime < lastState?.CurrentTime ? lastState : state;

            // Non-positive intervals leave the previous "TickTime".
            if (currentState.TickInterval > 0)
            {
                Model?.Set("TickTime", currentState.TickInterval);
            }
            
            switch (currentState.Status)
            {
                case PEventGameState.Bet:
                case PEventGameState.Win:
                case PEventGameState.Lose: 
                    _subscribeCheckTimer = DateTime.Now;
                    break;
            }

            // Example: after a reset at t, a trx-carrying response in another status at t+1.0 does
            // nothing. One at t+1.6 sets the flag and resets the timer, so the next flag needs
            // another 1.5 s.
            if (isNoTrxResponse
                || currentState.Status is (PEventGameState.Bet or PEventGameState.Win or PEventGameState.Lose))
            {
                _subscribeCheckTimer = DateTime.Now;
            }
            else if ((DateTime.Now - _subscribeCheckTimer).TotalSeconds > 1.5)
            {
                Model?.Set("NeedGameSubscribe", true);
                _subscribeCheckTimer = DateTime.Now;
                Log.Debug("Set NeedGameSubscribe true");
            }

            Model?.Set("RTP", currentState.StateName);
            
            Model?.Set("State", currentState);
        }
        
        private void HandleCurrentBets(MwBet[] bets, MwGameState state, bool isExpired)
        {
            if (bets == null)
            {
                return;
            }

            // With no state in the response, the stored state is used. Without either, the bets
            // are dropped.
            state ??= Model.Get<MwGameState>("State", null);

            if (state == null)
            {
                return;
            }
            
            // Expired responses only log a warning and leave the model untouched.
            if (!isExpired)
            {
                Model.Set("BotsLocal", 
                    _betInfoRoundListLocal.UpdateList(state.UniqueId, bets.Select(b => RocketUtils.CreatePlayerBot(b)).ToList()));
                
                Model.Set("PilotPlayerBets", bets.ToList());
                
                return;
            }

            Log.Warn($"Current bets is not updated (expired request) = {bets}");
        }
        
        private void HandleHistory(long[] history)
        {
            // A null or empty history leaves the previous "History" in place.
            if (history is { Length: > 0 })
            {
                Model.Set("History", history.ToList());
            }
        }
    }
}
