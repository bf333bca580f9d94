/*
 * A pooled list item that shows one top-win entry. SetData takes the entry and its list index: it
 * rewrites the value text only when the value changed and rewrites the elapsed-time text on every
 * call. It then takes a style (background sprite, time colour, width) from _panelsOptions by
 * index, and indices past the end reuse the last style.
 */
using System;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Lists;
using SolreTec.Common.Internal.Middleware;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Plinko.Views.TopWins
{
    public class TopWinPlate : MonoBehaviour, IPoolableItem<MwPlinkoTopWinData>
    {
        [SerializeField] private Image _backgroundImage;
        [SerializeField] private TMP_Text _winValueText;
        [SerializeField] private TMP_Text _winTimeText;
        
        /// <summary>
        /// One style per list position. UpdatePlateOptions indexes this array on every SetData, so
        /// it needs at least one entry.
        /// </summary>
        [SerializeField, Space] private TopWinPlateOptions[] _panelsOptions;
        
        private MwPlinkoTopWinData _data;
        private RectTransform _rectTransform;
        public GameObject GameObject => gameObject;
        
        /// <summary>
        /// Casts and caches the RectTransform on first access.
        /// </summary>
        private RectTransform RectTransform => _rectTransform ? _rectTransform : (_rectTransform = transform as RectTransform);

        [Serializable]
        private class TopWinPlateOptions
        {
            public Sprite BackgroundSprite;
            public Color TimeTextColor;
            public float PanelWidth;
        }

        public void SetData(MwPlinkoTopWinData data, int index)
        {
            // Null data leaves the plate showing its previous contents.
            if (data == null)
            {
                return;
            }

            // On the first call _data is null, so the left side is null and never equals a long,
            // which forces the initial value text.
            if (_data?.Value != data.Value)
            {
                UpdateValueText(data.Value);
            }
            
            UpdateWinTimeText(data.TimeAgo);
            
            _data = data;
            
            UpdatePlateOptions(index);
        }
        
        private void UpdateValueText(long value)
        {
            _winValueText.text = GameUtils.FormatValue(value);
        }
        
        private void UpdateWinTimeText(long timeAgo)
        {
            // Only whole days, hours and minutes are checked, in that order. For example, 90000 s
            // is 1 day 1 hour and shows days = 1; 3600 s shows hours = 1; 400 s is 6 minutes and
            // shows minutes; 240 s is 4 minutes, not above 5, so it falls through to the "newly"
            // text.
            var timeSpan = TimeSpan.FromSeconds(timeAgo);
            if (timeSpan.Days > 0)
            {
                _winTimeText.text = Text.Get("app.plinko.top_wins.time_ago.days", timeSpan.Days);
                return;
            }
            if (timeSpan.Hours > 0)
            {
                _winTimeText.text = Text.Get("app.plinko.top_wins.time_ago.hours", timeSpan.Hours);
                return;
            }
            if (timeSpan.Minutes > 5)
            {
                _winTimeText.text = Text.Get("app.plinko.top_wins.time_ago.minutes", timeSpan.Minutes);
                return;
            }
            _winTimeText.text = Text.Get("app.plinko.top_wins.time_ago.newly");
        }

        private void UpdatePlateOptions(int index)
        {
            // Example: with 3 styles, index 5 clamps to style 2, while index 1 uses style 1.
            var panelOptionsIndex = index >= _panelsOptions.Length ? _panelsOptions.Length - 1 : index;
            
            var panelOptions =  _panelsOptions[panelOptionsIndex];
            
            _backgroundImage.sprite = panelOptions.BackgroundSprite;
            _winTimeText.color = panelOptions.TimeTextColor;

            // Only the width (x) of sizeDelta comes from the style; the height is kept.
            RectTransform.sizeDelta = RectTransform.sizeDelta.SetX(panelOptions.PanelWidth);
        }
    }
}
