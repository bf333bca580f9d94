/*
 * A reactive pooled list that redraws top-win plates from the model's "TopWins" list and
 * deactivates its whole GameObject when that list is missing or empty.
 */
using System.Collections.Generic;
using org.ElvoMex.Tools.Lists;
using SolreTec.Common.Internal.Middleware;

namespace SolreTec.Plinko.Views.TopWins
{
    public class TopWinPlatesList : ItemsListPoolReactive<TopWinPlate, MwPlinkoTopWinData>
    {
        protected override string Field => "TopWins";

        protected override void UpdateList()
        {
            var list = Model.Get<List<MwPlinkoTopWinData>>("TopWins", null);
            // An empty or missing list hides the panel instead of refreshing it to zero items, so
            // the old plates stay in place but are not visible.
            if (list == null || list.Count == 0)
            {
                Hide();
                return;
            }
            
            Show();
            RefreshList(list);
        }
        
        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }
    }
}
