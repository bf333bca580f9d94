/*
 * Shows a player slot's last winning bet, with its total multiplier and the win formatted in the
 * slot's currency, and plays win particles. It refreshes when the slot's PlinkoLastWinBet field
 * changes, right after binding and on each enable.
 */
using Coffee.UIExtensions;
using JetBrains.Annotations;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;
using org.ElvoMex.Tools;
using TMPro;
using UnityEngine;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerWinInfo : AIndexedBinder
    {
	    /// <summary>
	    /// Each UI reference is optional; unassigned ones are skipped in OnPlinkoWinChanged.
	    /// </summary>
	    [SerializeField, CanBeNull] protected TMP_Text _tKf;
	    [SerializeField, CanBeNull] protected TMP_Text _tWin;
	    [SerializeField, CanBeNull] private UIParticle _winParticles;
    
	    protected MwPlinkoBet PlinkoLastWinBet => Model.Get<MwPlinkoBet>(CommonUtils.Field(Index, "PlinkoLastWinBet"));
	    protected string Currency => Model.GetString(CommonUtils.Field(Index, "Currency"));
	    
	    
	    public PlinkoPlayerWinInfo () 
	    {
		    AddEnable(OnPlinkoWinChanged);
	    }

	    protected override void Bind()
	    {
		    base.Bind();
		    Model.EventManager.Bind(Constants.OnChanged(CommonUtils.Field(Index, "PlinkoLastWinBet")), OnPlinkoWinChanged);
		    OnPlinkoWinChanged();
	    }

	    protected override void Unbind()
	    {
		    base.Unbind();
		    Model.EventManager.UnBind(Constants.OnChanged(CommonUtils.Field(Index, "PlinkoLastWinBet")), OnPlinkoWinChanged);
	    }
	    
	    protected virtual void OnPlinkoWinChanged()
	    {
		    var bet = PlinkoLastWinBet;
		    // With no stored win, the view keeps whatever it last showed.
		    if (bet == null) 
			    return;
		    if(_tKf)
			    _tKf.text =  GameUtils.FormatKfFast(bet.TotalKf);
		    if(_tWin)
			    _tWin.text = GameUtils.GetFormattedValueString(bet.TotalWin, Currency);
		    if(_winParticles) 
			    _winParticles.Play();
	    }
    }
}
