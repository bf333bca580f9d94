/*
 * Shows a place's balance as the model balance plus the offsets in a BalanceOffsetStorage, and can
 * animate one offset back to zero. Bind and OnBalanceChanged go through Refresh, which subscribes
 * to the current storage's Changed event so that each change rewrites the text. UnBind drops that
 * subscription. Subclasses supply the balance, currency, storage and block flag.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Players
{
	public abstract class PlayerBalance : Binder
	{
		[SerializeField] protected TMP_Text _tBalance;
		[SerializeField] protected TextAnim _tBalanceAnim;
		[SerializeField] protected AxAnim _animBalanceBack;

		protected readonly List<AnimPath> _balanceAddAnimations = new();
		private BalanceOffsetStorage _storage;

		protected abstract long Balance { get; }
		protected abstract string Currency { get; }
		protected abstract BalanceOffsetStorage BalanceOffsetStorage { get; }
		protected abstract bool OuterBalanceBlock { get; }

		protected virtual void SendStatsChangeBalance(long newBalance) => Log.Debug($"{name}: balance {newBalance}");

		protected virtual void Bind() => Refresh();

		protected virtual void UnBind() => WatchStorage(null);

		protected void OnBalanceChanged()
		{
			// While OuterBalanceBlock is set, neither the stats nor the text follow the balance.
			if (OuterBalanceBlock)
				return;
			SendStatsChangeBalance(Balance);
			Refresh();
		}

		/// <summary>
		/// The easing takes f from 1 to 0. Each step passes the gap between start × f and the
		/// current offset, so with start 500, f 0.4 and an offset now at 300, it passes −100. A
		/// zero offset starts nothing.
		/// </summary>
		public void AnimateBalanceOffsetReset(int type, int place, float timeTextAnim, float delay = 0f)
		{
			var storage = BalanceOffsetStorage;
			var start = storage.GetOffset(type, place);
			if (start == 0)
				return;
			var path = CreateNewPath();
			_balanceAddAnimations.Add(path);
			if (delay > 0)
				path.Wait(delay);
			EasingPath.EasingLinear(path.Action(() => _tBalanceAnim.ColorAnim(timeTextAnim)), timeTextAnim, 1, 0,
					f => storage.ChangeBalanceOffset(type, (long)(start * f) - storage.GetOffset(type, place), place))
				.Action(() => _balanceAddAnimations.Remove(path));
		}

		private void Refresh()
		{
			WatchStorage(BalanceOffsetStorage);
			UpdateText();
		}

		/// <summary>
		/// Keeps at most one subscription: the same storage again is ignored, and null only
		/// unsubscribes.
		/// </summary>
		private void WatchStorage(BalanceOffsetStorage storage)
		{
			if (storage == _storage)
				return;
			if (_storage != null)
				_storage.Changed -= UpdateText;
			_storage = storage;
			if (_storage != null)
				_storage.Changed += UpdateText;
		}

		private void UpdateText()
		{
			if (_tBalance)
				_tBalance.text = GameUtils.GetFormattedValueString(Balance + (_storage?.Total ?? 0), Currency);
		}
	}
}
