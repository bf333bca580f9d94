/*
 * Keeps signed balance offsets per (type, place) and their running sum in Total. Changed is raised
 * after each non-zero change.
 */
using System;
using System.Collections.Generic;

namespace SolreTec.Common.GameComponents.BalanceOffsetLogic
{
	public class BalanceOffsetStorage
	{
		private readonly Dictionary<(int type, int place), long> _offsets = new();

		public long Total { get; private set; }

		public event Action Changed;

		public long GetOffset(int type, int place) => _offsets.TryGetValue((type, place), out var value) ? value : 0;

		public void ChangeBalanceOffset(int type, long amount, int place)
		{
			// A zero amount leaves the entry and Total as they are and raises no Changed.
			if (amount == 0)
				return;
			_offsets[(type, place)] = GetOffset(type, place) + amount;
			Total += amount;
			Changed?.Invoke();
		}
	}
}
