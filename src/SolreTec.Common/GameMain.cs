/*
 * Builds the game's parts in Awake in a fixed order, then drives them every frame. The model and
 * settings come first, then the client, the main FSM, the updater and the player FSMs.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common
{
	// The game's entry component: builds model, settings, converter, client, response handler, main FSM,
	// updater and one FSM per place in Awake; runs them every frame.
	public abstract class GameMain : MonoBehaviourTool
	{
		private GameUpdater _updater;

		protected abstract PModule Module { get; }

		public GameSettings Settings { get; private set; }
		public DynamicModel Model => Settings.Model;
		public IGameClient Client => Settings.Client;

		protected GameMain()
		{
			AddAwake(AwakeThis);
			AddUpdate(UpdateThis);
		}

		protected abstract DynamicModel CreateModel();
		protected abstract FSM CreateFsm();
		protected abstract MiddlewareConverter CreateMiddlewareConverter();
		protected abstract ResponseHandler CreateResponseHandler(DynamicModel model);
		protected abstract GameUpdater CreateGameUpdater(DynamicModel model, IGameClient client);

		/// <summary>
		/// Returning null gives a place no player FSM.
		/// </summary>
		protected virtual FSM CreatePlayerFsm(int place) => null;

		protected virtual void SetSettings()
		{
			GlobalModelFields.Services.GameClientService.GameClient = Settings.Client;
		}

		private void AwakeThis()
		{
			var model = CreateModel();
			GameModel.Current = model;
			// GameSettings.Current and GameModel.Current are published before any other part is
			// built. SetSettings runs after Settings.Client is set, because the base version
			// copies the client into the global service.
			Settings = new GameSettings { Model = model };
			GameSettings.Current = Settings;
			var client = new GameClient(CreateMiddlewareConverter());
			Settings.Client = client;
			SetSettings();
			client.ResponseHandler = CreateResponseHandler(model);
			Settings.Fsm = CreateFsm();
			// The main FSM enters "Init" before the updater exists.
			Settings.Fsm.Change("Init");
			_updater = CreateGameUpdater(model, client);
			_updater.Settings = Settings;
			// Places are numbered from 1 to MaxPlayerCount inclusive. A place whose FSM is null
			// never enters Players, so it is neither updated nor reached by DeviceInput or
			// disconnect events.
			for (int place = 1; place <= model.GetInt("MaxPlayerCount"); place++)
			{
				var fsm = CreatePlayerFsm(place);
				if (fsm != null)
					Settings.Players[place] = fsm;
			}
			Log.Info($"{Module} started, server {ServerSettings.Url}");
		}

		private void UpdateThis(float deltaTime)
		{
			// Each frame runs the main FSM first, then the polling, then each place's FSM in
			// dictionary order.
			Settings.Fsm.Update();
			_updater.Update(deltaTime);
			foreach (var player in Settings.Players.Values)
				player.Update();
		}
	}
}
