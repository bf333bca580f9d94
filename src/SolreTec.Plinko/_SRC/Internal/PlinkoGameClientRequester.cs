/*
 * Wraps the shared game client for Plinko. Each call stamps the Plinko request with a transaction
 * id and the model's token. It then attaches the request to a middleware request for the Plinko
 * module, and fails the stream when the answer has no Plinko part.
 */
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;
using UniRx;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools.Internal;
using System;

namespace SolreTec.Plinko._SRC.Internal
{
	public class PlinkoGameClientRequester : AGameClientRequester
	{
		private readonly PModule _gameModule = PModule.PGamesPlinko;
		
		public PlinkoGameClientRequester(DynamicModel model, IGameClient gameClient) : base(model, gameClient)
		{
		}

		public IObservable<MwResponse> Request(MwPlinkoRequest requestPlinko, MwRequest request = null, bool addConnection = true, int place = 0, bool forceSubscribe = false)
		{
			// A null request fails through the observable instead of throwing, so it reaches
			// subscribers' error handlers.
			if (requestPlinko == null)
			{
				return Observable.Throw<MwResponse>(new TcpException(ETcpExceptionType.RequestIsNull, "PlinkoGameRequest Request is null"));
			}
			
			requestPlinko.Trx = InternalUtils.CheckAndGetTrx(requestPlinko.Trx);
			requestPlinko.Token = Model.Get("Token", Google.Protobuf.ByteString.Empty);
			
			if (request == null)
			{
				request = new MwRequest();
			}

			request.Module = _gameModule;
			request.RequestPlinko = requestPlinko;
			
			return Client.Request(request, requestPlinko.Trx).Select(res =>
			{
				if (res.ResponsePlinko == null)
				{
					throw new TcpException(ETcpExceptionType.ResponseIsNull, "PlinkoGameResponse is null");
				}

				return res;
			});
		}
	}
}
