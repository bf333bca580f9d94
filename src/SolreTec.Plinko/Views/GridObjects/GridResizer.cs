/*
 * Lays out the board's nails and cups as a centred triangle, with spacing that depends on screen
 * orientation. On start it applies the current orientation with force, then lays the board out
 * again only when the orientation flag actually changes. The first layout caches every child nail
 * and cup, inactive ones included, and later layouts reuse that cache.
 */
using SolreTec.Plinko.Views.GridObjects.Cups;
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Plinko.Views.GridObjects
{
    public class GridResizer : Binder
    {
        [SerializeField] private int _startRowNailsCount = 3;

        [SerializeField] private GridResizeSettings _horizontalSettings;
        [SerializeField] private GridResizeSettings _verticalSettings;
        
        private List<GridNail> _allNails = new List<GridNail>();
        private List<GridCup> _allCups = new List<GridCup>();
        
        private bool _isInited;
        
        private bool _isVertical;


        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<bool>("OnIsVerticalOrientationChanged", OnGameOrientationChanged);
            // The force flag makes the first layout run even when the stored orientation equals
            // _isVertical's default of false.
            SetGameOrientation(Model.Get("IsVerticalOrientation", false), true);
        }

        private void OnGameOrientationChanged(bool isVertical)
        {
            SetGameOrientation(isVertical, false);
        }
        
        private void SetGameOrientation(bool isVertical, bool force)
        {
            if (!force && isVertical == _isVertical)
            {
                return;
            }
            
            _isVertical = isVertical;

            TryInit();
            if (isVertical)
            {
                Resize(_verticalSettings);
                return;
            }

            Resize(_horizontalSettings);
        }
        
        [ExecuteAlways]
        private void TryInit()
        {
            if (_isInited)
            {
                return;
            }

            // This runs only once, so nails or cups added as children after the first layout are
            // not repositioned.
            _isInited = true;
            _allNails.Clear();
            this.GetComponentsInChildren(true, _allNails);
            
            _allCups.Clear();
            this.GetComponentsInChildren(true, _allCups);
        }

        [ExecuteAlways]
        private void Resize(GridResizeSettings resizeSettings)
        {
            var nailX = 0f;
            var nailY = 0f;
            var capX = 0f;
            var capY = 0f;
            var maxRow = 0;
            var maxNail = 0;
            foreach (var nail in _allNails)
            {
                var pos = nail.Position;
                
                // maxNail and maxRow track the widest index and the deepest row for placing the
                // cups; both start at 0, so with no nails the cups sit at TopMargin minus
                // CapDistanceY.
                if (pos.x > maxNail)
                {
                    maxNail = pos.x;
                }
                if (pos.y > maxRow)
                {
                    maxRow = pos.y;
                }
                
                // Row y is centred on a width of _startRowNailsCount + y nails: with 3 start
                // nails, row 0 indices 0..2 give offsets of -1, 0 and 1 times NailDistanceX, and
                // row 1 spans -1.5..1.5.
                nailX = (pos.x - (_startRowNailsCount + pos.y - 1) * 0.5f) * resizeSettings.NailDistanceX;
                nailY = resizeSettings.TopMargin - pos.y * resizeSettings.NailDistanceY;
                (nail.transform as RectTransform).anchoredPosition = new Vector2(nailX, nailY);
            }
            
            capY = resizeSettings.TopMargin - maxRow * resizeSettings.NailDistanceY - resizeSettings.CapDistanceY;
            foreach (var cup in _allCups)
            {
                // Cups share one row CapDistanceY below the lowest nail row and are centred on
                // (maxNail - 1) / 2; with maxNail 9, cup index 4 lands at x 0.
                capX = (cup.Position.x - (maxNail - 1) * 0.5f) * resizeSettings.CapDistanceX;
                (cup.transform as RectTransform).anchoredPosition = new Vector2(capX, capY);
            }
        }
        
        [System.Serializable]
        private struct GridResizeSettings
        {
            public float TopMargin;
            
            [Space]
            public float NailDistanceX;
            public float NailDistanceY;
            
            [Space]
            public float CapDistanceX;
            public float CapDistanceY;
        }
    }
}
