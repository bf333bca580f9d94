using System;
using Google.Protobuf;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Client
{
	public interface IGameClient
	{
		bool IsConnected { get; }

		IObservable<MwResponse> Request(MwRequest request, ByteString trx);

		// subscribeModule / forceSubscribe: the server events carried by the answer are handled too (unless skipEvents).
		IObservable<MwResponse> RequestWithSubscribe(MwRequest request, ByteString trx, PModule? subscribeModule, bool forceSubscribe, bool skipEvents);
	}
}
