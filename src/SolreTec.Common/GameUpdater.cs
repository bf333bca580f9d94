using System;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;

namespace SolreTec.Common
{
	// Polls the server: a new Request() every "TickTime" ms (1 s by default) once the previous answer came.
	public abstract class GameUpdater
	{
		private const float DefaultTickSeconds = 1f;
		private const float AnswerTimeoutSeconds = 10f;

		private readonly IGameClient _client;
		private readonly bool _needGoToDisconnect;
		private IDisposable _request;
		private bool _waiting;
		private float _sinceRequest;

		protected DynamicModel Model { get; }
		public GameSettings Settings { get; set; }

		protected GameUpdater(DynamicModel model, IGameClient gameClient, bool needGoToDisconnect)
		{
			Model = model;
			_client = gameClient;
			_needGoToDisconnect = needGoToDisconnect;
			_sinceRequest = float.MaxValue;
		}

		protected abstract IObservable<MwResponse> Request();

		protected virtual void ApplyResponse(MwResponse response)
		{
			if (response.GameInfo != null)
				CommonUtils.ApplyInfo(Model, response.GameInfo);
		}

		// Called every frame while an answer is awaited: an answer that does not come in time is given up
		// (and counted as an error) so that polling goes on.
		protected virtual void CheckDisconnect()
		{
			if (_sinceRequest < AnswerTimeoutSeconds)
				return;
			_request.Dispose();
			OnError(new TimeoutException("No answer from the game server"));
		}

		// Marks a request for the studio's metrics, which nothing in this build reads.
		protected void InsertMetric(MwRequest request)
		{
		}

		public void Update(float deltaTime)
		{
			_sinceRequest += deltaTime;
			if (_waiting)
			{
				CheckDisconnect();
				return;
			}
			long tickMs = Model.GetLong("TickTime");
			if (_sinceRequest < (tickMs > 0 ? tickMs / 1000f : DefaultTickSeconds))
				return;
			_sinceRequest = 0;
			_waiting = true;
			_request = Request().Subscribe(OnResponse, OnError);
		}

		private void OnResponse(MwResponse response)
		{
			_waiting = false;
			ApplyResponse(response);
		}

		private void OnError(Exception error)
		{
			_waiting = false;
			Log.Warn($"Game update failed: {error.Message}");
			if (!_needGoToDisconnect || _client.IsConnected || Settings.Fsm.CurrentName == "Disconnect")
				return;
			Settings.Fsm.Change("Disconnect");
			foreach (var player in Settings.Players.Values)
				player.Invoke("OnDisconnect");
		}
	}
}
