/*
 * Each request is deferred until someone subscribes, then one shared HttpClient posts it. The
 * async Send turns every failure into an exception and posts Deliver to PlayerLoop, so handling
 * and observer calls run on the main thread. Deliver converts the answer, passes it and, if asked,
 * its events through the ResponseHandler, then reports to the observer. Disposing the returned
 * subscription only silences the observer: the request still runs, and its answer is still
 * handled.
 */
using System;
using System.Net.Http;
using Google.Protobuf;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Internal.Proto.GalleNo;
using UniRx;
using UnityEngine;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Client
{
	// Web module client: a request is one HTTP POST of PWebModuleRequest bytes to {ServerSettings.Url}{module},
	// sent when subscribed to; the answer is handled (ResponseHandler, with its events unless it is expired) and delivered on the main thread.
	public class GameClient : IGameClient
	{
		/// <summary>
		/// A single client serves all instances, and an answer slower than 5 s becomes a failure.
		/// </summary>
		private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		private readonly MiddlewareConverter _converter;

		public GameClient(MiddlewareConverter converter)
		{
			_converter = converter;
		}

		public ResponseHandler ResponseHandler { get; set; }

		public bool IsConnected { get; private set; }

		public IObservable<MwResponse> Request(MwRequest request, ByteString trx) =>
			RequestWithSubscribe(request, trx, request.Module, false, false);

		public IObservable<MwResponse> RequestWithSubscribe(MwRequest request, ByteString trx, PModule? subscribeModule, bool forceSubscribe, bool skipEvents) =>
			Observable.Create<MwResponse>(observer =>
			{
				var subscription = new Subscription { Observer = observer };
				// Request passes request.Module, which is never null, so plain requests handle
				// their events too.
				Send(request, trx, (subscribeModule != null || forceSubscribe) && !skipEvents, subscription);
				return subscription;
			});

		private async void Send(MwRequest mwRequest, ByteString trx, bool handleEvents, Subscription subscription)
		{
			PWebModuleRequest request = null;
			PWebModuleResponse answer = null;
			Exception failure = null;
			try
			{
				request = _converter.MwWebConverter.ToRequest(mwRequest);
				// The trx argument is used only when the converter left Trx empty.
				if (request.Trx.IsEmpty && trx != null)
					request.Trx = trx;
				using var content = new ByteArrayContent(request.ToByteArray());
				using var response = await Http.PostAsync(new Uri(new Uri(ServerSettings.Url), request.Module), content);
				response.EnsureSuccessStatusCode();
				answer = PWebModuleResponse.Parser.ParseFrom(await response.Content.ReadAsByteArrayAsync());
			}
			catch (Exception e)
			{
				failure = e;
			}
			// Deliver is posted on success and on failure alike.
			PlayerLoop.Post(() => Deliver(handleEvents, subscription, request, answer, failure));
		}

		private void Deliver(bool handleEvents, Subscription subscription, PWebModuleRequest request, PWebModuleResponse answer, Exception failure)
		{
			MwResponse response = null;
			// IsConnected follows whether an answer was parsed, before the disposed check, and an
			// error status still counts as connected.
			IsConnected = answer != null;
			if (answer != null)
			{
				try
				{
					response = _converter.MwWebConverter.ToResponse(answer, request);
					// The answer is handled before its status is checked, so an error answer's
					// balances still apply.
					ResponseHandler?.Handle(response);
					if (handleEvents && !response.IsExpired)
						foreach (var serverEvent in response.ServerEvents)
							ResponseHandler?.Handle(_converter.MwWebConverter.EventToResponse(serverEvent));
					if (response.Status != MwResponseGameStatus.Ok)
						failure = new GameTcpException<MwResponseGameStatus>(response.Status, response.StatusDescription);
				}
				catch (Exception e)
				{
					failure = e;
				}
			}
			if (subscription.Disposed)
				return;
			if (failure != null)
			{
				subscription.Observer.OnError(failure);
				return;
			}
			subscription.Observer.OnNext(response);
			subscription.Observer.OnCompleted();
		}

		private sealed class Subscription : IDisposable
		{
			public IObserver<MwResponse> Observer;
			public bool Disposed;

			public void Dispose() => Disposed = true;
		}
	}
}
