/*
 * Builds a middleware request for the Plinko module and sends it through the Plinko client. The
 * request carries a ping stamped with the local time as a file time, flags asking for current
 * bets, jackpot info and state, and the player count read from the model. Both response handling
 * and disconnect checking are empty overrides here.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko._SRC.Internal;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Plinko.Updaters
{
    public class PlinkoGameUpdater : GameUpdater
    {
        /// <summary>
        /// Looked up in the model by key on every access, so whichever requester is registered at
        /// call time is used.
        /// </summary>
        protected PlinkoGameClientRequester Client => Model.Get<PlinkoGameClientRequester>("PlinkoGameClient", default);

        public PlinkoGameUpdater(DynamicModel model, IGameClient gameClient, bool needGoToDisconnect = true) : base(model, gameClient, needGoToDisconnect)
        {
        }
        
        protected override IObservable<MwResponse> Request()
        {
            var plinkoRequest = new MwPlinkoRequest
            {
                GamePing = new PPing
                {
                    Time = (ulong)DateTime.Now.ToFileTime()
                },
                RequestCurrentBets = true,
                RequestJackpotsInfo = true,
                RequestState = true
            };
            var request = new MwRequest
            {
                Module = PModule.PGamesPlinko,
                PlayersCount = Model.GetInt("PlayersCount"), 
                SkipFormats = true
            };
            InsertMetric(request);
            return Client.Request(plinkoRequest, request);
        }

        protected override void ApplyResponse(MwResponse res)
        {
        }

        protected override void CheckDisconnect()
        {
        }
    }
}
