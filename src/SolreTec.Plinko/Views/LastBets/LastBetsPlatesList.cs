/*
 * Shows a player's most recent bets as a pooled list and sizes its background to match. On enable
 * and on screen-ratio changes, CheckSize works out how many rows fit in the parent's height.
 * UpdateList then takes that many bets from the P{n}LastBets model entry, resizes the background
 * and refreshes the pooled plates. When there is nothing to show, the panel fades out through its
 * CanvasGroup instead of being deactivated, so the GameObject stays active and UpdateList's
 * activeInHierarchy check still passes.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Lists;
using SolreTec.Plinko.Data;
using UnityEngine;

namespace SolreTec.Plinko.Views.LastBets
{
    public class LastBetsPlatesList : ItemsListPoolReactive<LastBetsPlate, LastBetStatisticalData>
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;
        [SerializeField]
        private RectTransform _backgroundTransform;

        protected override string Field => $"P{_playerIndex}LastBets"; 

        [Space]
        [SerializeField]
        private float _titleSize;
        [SerializeField]
        private float _panelSize;
        [SerializeField]
        private float _panelSpaceSize;
        
        [SerializeField] 
        private int _playerIndex = 1;
        [SerializeField] 
        private int _minPanels = 5;
        [SerializeField] 
        private int _maxPanels = 15;

        /// <summary>
        /// Stays -1 until CheckSize runs; Take with a negative count yields nothing, so no rows
        /// appear before the first size check.
        /// </summary>
        private int _currentPanelsBySize = -1;
        private List<LastBetStatisticalData> _betsToShow = new ();
        
        public LastBetsPlatesList()
        {
            AddEnable(OnEnableList);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnScreenRatioChanged", OnScreenRatioChanged);
        }

        protected override void UpdateList()
        {
            // An inactive list is skipped; OnEnableList runs the size check on enable, which calls
            // this again.
            if (!gameObject.activeInHierarchy)
                return;
            _betsToShow.Clear();
            var list = Model.Get<List<LastBetStatisticalData>>($"P{_playerIndex}LastBets");
            if (list == null || list.Count == 0)
            {
                Hide();
                return;
            }
            Show();
            _betsToShow.AddRange(list.Take(_currentPanelsBySize));
            UpdateBackgroundSize(_betsToShow.Count);
            RefreshList(_betsToShow);
        }

        public void Hide()
        {
            _canvasGroup.alpha = 0;
        }

        public void Show()
        {
            _canvasGroup.alpha = 1;
        }

        private void UpdateBackgroundSize(int panelsCount)
        {
            var intPanels = Mathf.Max(_minPanels, panelsCount);
            // With title 40, panel 30, spacing 5 and three bets, the row count is raised to the
            // minimum of 5, giving 40 + 150 + 20 = 210.
            var delta = _titleSize + intPanels * _panelSize + (intPanels - 1) * _panelSpaceSize;
            _backgroundTransform.sizeDelta = _backgroundTransform.sizeDelta.SetY(delta); 
        }

        private void CheckSize(bool hard)
        {
            // Returns before the division below, whose divisor would be zero.
            if (_panelSize == 0 && _panelSpaceSize == 0)
                return;
            // Adding one spacing before dividing accounts for n rows having only n-1 gaps: a
            // 400-high parent with title 40, panel 30 and spacing 5 gives floor(365 / 35) = 10
            // rows. The parent must be a RectTransform.
            var count = Mathf.FloorToInt((((RectTransform)transform.parent).rect.height + _panelSpaceSize - _titleSize) / (_panelSize + _panelSpaceSize));
            count = Mathf.Min(count, _maxPanels);
            _currentPanelsBySize = Mathf.Min(count, _maxPanels);
            if (hard || _currentPanelsBySize != count)
            {
                _currentPanelsBySize = count;
                UpdateList();
            }
        }

        private void OnScreenRatioChanged()
        {
            CheckSize(true);
        }

        private void OnEnableList()
        {
            CheckSize(true);
        }
    }
}
