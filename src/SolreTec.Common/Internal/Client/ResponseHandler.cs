/*
 * Modules are sorted once by Order, and modules with equal Order keep their list order. Handle
 * gives the platform part only non-expired answers when handlePlaces is set, while every module
 * sees every response, expired ones included. The platform part writes Currency, per-place
 * currency and balance, TopWins, ActivePlayerIndexes and PlayersCount into the shared model.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Middleware;

namespace SolreTec.Common.Internal.Client
{
	public abstract class AResponseHandlerModule
	{
		protected DynamicModel Model { get; }
		public int Order { get; }

		protected AResponseHandlerModule(DynamicModel model, int order)
		{
			Model = model;
			Order = order;
		}

		public abstract void ResponseHandle(MwResponse response);
	}

	// Every answer (and server event) of the game client passes here on the main thread: the platform part
	// (balances, currency, top wins, active places; not from an expired answer) and then the game's modules by order.
	public class ResponseHandler
	{
		private readonly DynamicModel _model;
		private readonly bool _handlePlaces;
		private readonly List<AResponseHandlerModule> _modules;

		public ResponseHandler(DynamicModel model, bool handlePlaces, List<AResponseHandlerModule> modules)
		{
			_model = model;
			_handlePlaces = handlePlaces;
			_modules = modules.OrderBy(m => m.Order).ToList();
		}

		public void Handle(MwResponse response)
		{
			if (_handlePlaces && !response.IsExpired)
				HandlePlaces(response);
			foreach (var module in _modules)
				module.ResponseHandle(response);
		}

		private void HandlePlaces(MwResponse response)
		{
			// An empty currency leaves the stored one in place.
			if (!string.IsNullOrEmpty(response.Currency))
				SetIfChanged("Currency", response.Currency);
			string currency = _model.GetString("Currency");
			foreach (var pair in response.Balances ?? new Dictionary<int, long>())
			{
				if (currency != null)
					SetIfChanged(CommonUtils.Field(pair.Key, "Currency"), currency);
				SetIfChanged(CommonUtils.Field(pair.Key, "Balance"), pair.Value);
			}
			if (response.TopWins != null)
				_model.Set("TopWins", response.TopWins);
			// With no balances, the active places stay as they were.
			if (response.Balances is { Count: > 0 })
				UpdateActivePlaces(response.Balances);
		}

		// "ActivePlayerIndexes": the places with credit; "PlayersCount": how many.
		private void UpdateActivePlaces(Dictionary<int, long> balances)
		{
			// Only places named in the answer change. Old [1, 3] with balances {2: 100, 3: 0}
			// gives [1, 2].
			var old = _model.Get("ActivePlayerIndexes", new List<int>());
			var active = new SortedSet<int>(old);
			foreach (var pair in balances)
				if (pair.Value > 0) active.Add(pair.Key);
				else active.Remove(pair.Key);
			// An unchanged set leaves both keys unwritten.
			if (active.SequenceEqual(old))
				return;
			_model.Set("ActivePlayerIndexes", active.ToList());
			_model.Set("PlayersCount", active.Count);
		}

		private void SetIfChanged<T>(string key, T value)
		{
			// A missing key is always written. Otherwise the value is written only when it differs
			// by Equals.
			if (!_model.Has(key) || !Equals(_model.Get<T>(key), value))
				_model.Set(key, value);
		}
	}
}
