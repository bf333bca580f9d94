using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using UnityEngine;
using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.RocketGame.PilotCommon
{
	// Gives the min-bet panel the smallest jackpot min bet when "Jackpots" changes. Sits on an object that stays
	// active (the panel hides its own object while it has no min bet).
	public class JpMinBetBinder : Binder
	{
		[SerializeField] private JpMinBetPlayerPanel _panel;

		protected override void BindOnStart()
		{
			AutoBind<List<PEventJackpot>>(Constants.OnChanged("Jackpots"), jackpots =>
				_panel.UpdateIndicators((long)jackpots.Select(j => j.MinBet).Where(m => m > 0).DefaultIfEmpty(0UL).Min()));
		}
	}
}
