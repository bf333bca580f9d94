/*
 * Sends rocket-game requests through the shared game client. It stamps the rocket payload with a
 * transaction id and the model's token, wraps it in an MwRequest for PGamesPilot, and returns an
 * observable. That observable delivers responses on the main thread and errors when a response
 * lacks its rocket part.
 */
using System;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using org.ElvoMex.Tools.Internal;
using ZalmeNo.Internal.Proto.Stellar;
using UniRx;

namespace SolreTec.RocketGame.RocketInternal
{
    public class RocketGameClientRequester : AGameClientRequester
    {
        private readonly PModule _gameModule = PModule.PGamesPilot;

        public RocketGameClientRequester(DynamicModel model, IGameClient gameClient) : base(model, gameClient)
        {
        }

        public IObservable<MwResponse> Request(MwRocketRequest requestRocket, MwRequest request = null, bool addConnection = true, int place = 0, bool forceSubscribe = false)
        {
            if (requestRocket == null)
            {
                // A null payload returns an observable that errors when subscribed instead of
                // throwing here.
                return Observable.Throw<MwResponse>(new TcpException(ETcpExceptionType.RequestIsNull, "RocketGameRequest Request is null"));
            }

            // The same Trx is passed to RequestWithSubscribe below.
            requestRocket.Trx = InternalUtils.CheckAndGetTrx(requestRocket.Trx);
            // Falls back to an empty ByteString when the model holds no token.
            requestRocket.Token = Model.Get("Token", Google.Protobuf.ByteString.Empty);
            
            // A request passed in by the caller is reused, and its Module and RequestRocket are
            // overwritten.
            request ??= new MwRequest();

            request.Module = _gameModule;
            request.RequestRocket = requestRocket;
            
            // With addConnection false, null is passed where the module would go.
            return Client
                .RequestWithSubscribe(request, requestRocket.Trx, addConnection ? _gameModule : null, forceSubscribe, false)
                .ObserveOnMainThread()
                .Select(res =>
                {
                    // Throwing inside Select turns a response without ResponseRocket into an
                    // OnError for subscribers.
                    if (res.ResponseRocket == null)
                    {
                        throw new TcpException(ETcpExceptionType.ResponseIsNull, "RocketGameResponse is null");
                    }
                    return res;
                });
        }
    }
}
