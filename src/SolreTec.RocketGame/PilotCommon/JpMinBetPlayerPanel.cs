/*
 * Shows a jackpot minimum bet and, for each active player, an icon marking whether that player's
 * bet reaches it. The panel rebuilds its MinBetPlayerData list from the model's
 * "ActivePlayerIndexes" on the bound event and on enable. UpdateMinBet, also registered with
 * AddLoop at 0.33 and called from UpdateIndicators, sets the panel's visibility and each item's
 * Enable flag, then refreshes the pooled items.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Lists;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.RocketGame;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.RocketGame.PilotCommon
{
    /// <summary>
    /// Id is the player index. It selects the icon sprite and builds the model key for that
    /// player's bet; UpdateMinBet sets Enable.
    /// </summary>
    public class MinBetPlayerData
    {
        public int Id;
        public bool Enable;
    }
    
    public class JpMinBetPlayerItem : MonoBehaviour, IPoolableItem<MinBetPlayerData>
    {
        [SerializeField] private GameObject _goIcon;
        [SerializeField] private Image _icon;
        [SerializeField] private PlayerColorSpriteCollection _iconCollection;
        
        public GameObject GameObject => gameObject;
        
        public void SetData(MinBetPlayerData data, int index)
        {
            // The icon object is shown only for players whose bet meets the minimum, but the
            // sprite is assigned either way.
            _goIcon.SetActive(data.Enable);
            _icon.sprite = _iconCollection.GetSprite(data.Id);
        }
    }

    public class JpMinBetPlayerPanel : ItemsListPool<JpMinBetPlayerItem, MinBetPlayerData>
    {
        [SerializeField] private TMP_Text _text;
        private long _minBetValue;
        private List<MinBetPlayerData> _minBetData;

        /// <summary>
        /// Lifecycle handlers are registered at construction. The event bound on start is unbound
        /// on destroy with the same handler.
        /// </summary>
        public JpMinBetPlayerPanel()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
            AddEnable(EnableThis);
            AddLoop(UpdateMinBet, 0.33f);
        } 
        
        private void StartThis()
        {
            Model.EventManager.Bind("OnActivePlayerIndexesChanged", OnActivePlayerIndexesChanged);
        }

        private void EnableThis()
        {
            OnActivePlayerIndexesChanged();
            UpdateMinBet();
        }
        
        private void OnDestroyThis()
        {
            Model.EventManager.UnBind("OnActivePlayerIndexesChanged", OnActivePlayerIndexesChanged);
        }
        
        public void UpdateIndicators(long value)
        {
            // The label is rebuilt only when the value changes. The value is stored either way,
            // and visibility is then re-evaluated.
            if (_minBetValue != value)
            {
                _text.text = Text.Get("app.game.minbet_value", GameUtils.FormatValue(value));
            }
            _minBetValue = value;
            UpdateMinBet();
        }

        private void OnActivePlayerIndexesChanged()
        {
            var indexes = Model.Get("ActivePlayerIndexes", new List<int>());
            _minBetData = indexes.Select(p => new MinBetPlayerData { Id = p }).ToList();
            UpdateMinBet();
        }

        private void UpdateMinBet()
        {
            // Visible only when the minimum bet is positive and above the smallest "BetArray"
            // entry. Example: minimum 50 with bets {10, 20} shows the panel, while minimum 10
            // hides it. If "BetArray" is absent, ?. yields null, the lifted comparison is false,
            // and the panel hides.
            gameObject.SetActive(_minBetValue > 0 && _minBetValue > Model.Get("BetArray", (int[])null)?.Min());
            
            // Skips item updates while this object or a parent is inactive.
            if (!gameObject.activeInHierarchy || !gameObject.activeSelf)
            {
                return;
            }

            foreach (var item in _minBetData)
            {
                // A player whose "PlayBet" field is missing reads 0, so that player is marked
                // enabled only if the minimum is 0 or less.
                item.Enable = Model.GetLong(CommonUtils.Field(item.Id, "PlayBet"), 0) >= _minBetValue;
            }
            
            RefreshList(_minBetData);
        }
    }
}
