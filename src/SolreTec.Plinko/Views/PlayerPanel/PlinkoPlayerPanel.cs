/*
 * Turns a player slot's status field into state changes on every IPlinkoPlayerStateSubscriber
 * found under this panel. Status changes, refresh requests, jackpot display and win announcements
 * arrive as indexed model events. While a jackpot is shown, the panel holds the Jp state and only
 * caches incoming statuses, then restores the latest one when the jackpot ends. ShowWin stores the
 * winning bet and switches the status to WinInfo. Three seconds later it switches back to Play,
 * unless a newer win has replaced the stored bet.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Plinko.Base;
using org.ElvoMex.Tools;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerPanel: AIndexedBinder
    {
        private EPlinkoPlayerStateType _plinkoStatus;
        private EPlinkoPlayerStateType _cacheStatus;
        private bool _isCachingStatus;
        /// <summary>
        /// Collected once in Awake, inactive children included, so subscribers that are disabled at
        /// that moment still receive states.
        /// </summary>
        private List<IPlinkoPlayerStateSubscriber> _playerStateSubscribers;
        private const float WIN_BET_SHOW_TIME = 3f;

        protected EPlinkoPlayerStateType PlayerStatus
        {
            get => Model.Get(CommonUtils.Field(Index, "Status"), EPlinkoPlayerStateType.Empty);
            set => Model.Set(CommonUtils.Field(Index, "Status"), value);
        }

        protected MwPlinkoBet LastWinBet
        {
            get => Model.Get<MwPlinkoBet>(CommonUtils.Field(Index, "PlinkoLastWinBet"));
            set => Model.Set(CommonUtils.Field(Index, "PlinkoLastWinBet"), value);
        }

        public PlinkoPlayerPanel ()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()  
        {
            _playerStateSubscribers = GetComponentsInChildren<IPlinkoPlayerStateSubscriber>(true).ToList();
            OnPlayerStatusChanged();
        }

        protected override void Bind()
        {
            Model.EventManager.Bind(Constants.OnChanged(CommonUtils.Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.Bind(CommonUtils.Event(Index, "RefreshStatus"), RefreshStatus);
            Model.EventManager.Bind<bool>(Constants.OnChanged(CommonUtils.Field(Index, "JackpotShow")), OnJackpotShowChanged);
            Model.EventManager.Bind<MwPlinkoBet>(CommonUtils.Event(Index, "ShowWin"), ShowWin);
        }

        protected override void Unbind()
        {
            Model.EventManager.UnBind(Constants.OnChanged(CommonUtils.Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.UnBind(CommonUtils.Event(Index, "RefreshStatus"), RefreshStatus);
            Model.EventManager.UnBind<bool>(Constants.OnChanged(CommonUtils.Field(Index, "JackpotShow")), OnJackpotShowChanged);
            Model.EventManager.UnBind<MwPlinkoBet>(CommonUtils.Event(Index, "ShowWin"), ShowWin);
        }

        /// <summary>
        /// Skips an unchanged state unless hard is set; hard is also passed on, so subscribers can
        /// replay their own transition for the same state.
        /// </summary>
        protected void SetState(EPlinkoPlayerStateType playerState, bool hard = false)
        {
            if (_plinkoStatus == playerState && !hard)
                return;
            
            _plinkoStatus = playerState;
            var count = _playerStateSubscribers.Count;
            for (var i = 0; i < count; i++)
            {
                _playerStateSubscribers[i].SetState(_plinkoStatus, hard);
            }
        }

        private void OnPlayerStatusChanged()
        {
            var status = Model.Get(CommonUtils.Field(Index, "Status"), EPlinkoPlayerStateType.Empty);
            // During a jackpot the new status is only remembered, so the Jp state stays on screen.
            if (_isCachingStatus)
            {
                _cacheStatus = status;
                return;
            }
            
            SetState(status);
        }

        private void RefreshStatus()
        {
            // Ignored during a jackpot, where forcing the real status would replace the Jp state.
            if (!_isCachingStatus)
            {
                var status = Model.Get(CommonUtils.Field(Index, "Status"), EPlinkoPlayerStateType.Empty);
                SetState(status, true);
            }
        }
        
        private void OnJackpotShowChanged(bool show)
        {
            _isCachingStatus = show;
            if (show)
            {
                // Saves the state shown just before the jackpot; closing it restores that state
                // unless a status change arrived in between.
                _cacheStatus = _plinkoStatus;
                SetState(EPlinkoPlayerStateType.Jp);
            }
            else
            {
                SetState(_cacheStatus);
            }			
        }

        private void ShowWin(MwPlinkoBet winBet)
        {
            LastWinBet = winBet;
            CreateNewPath()
                .Action(() =>
                {
                    // When the status is already WinInfo, a forced refresh replaces assigning the
                    // same value, so subscribers replay their transition for the new win.
                    if (PlayerStatus == EPlinkoPlayerStateType.WinInfo)
                    {
                        RefreshStatus();
                    }
                    else
                    {
                        PlayerStatus = EPlinkoPlayerStateType.WinInfo;
                    }
                }).Wait(WIN_BET_SHOW_TIME)
                .Action(() =>
                {
                    // A later win replaces LastWinBet, so only the most recent win returns the
                    // slot to Play; the place check limits this to the slot the bet belongs to.
                    if (Index == winBet.Place && LastWinBet == winBet)
                    {
                        PlayerStatus = EPlinkoPlayerStateType.Play;
                    }
                });
        }
    }
}
