/*
 * Fills one row of the recent-bets list from a LastBetStatisticalData record, as a pooled item
 * that the list feeds through SetData. Amounts arrive in hundredths and are shown with two
 * decimals.
 */
using org.ElvoMex.Tools.Lists;
using SolreTec.Plinko.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Plinko.Views.LastBets
{
    public class LastBetsPlate: MonoBehaviour, IPoolableItem<LastBetStatisticalData>
    {
        [SerializeField] private TMP_Text _timeText;
        [SerializeField] private TMP_Text _betText;
        [SerializeField] private TMP_Text _payKfText;
        [SerializeField] private TMP_Text _profitText;
        [SerializeField] private Color _profitPositiveTextColor;
        [SerializeField] private Color _profitNegativeTextColor;
        
        private LastBetStatisticalData _data;

        public GameObject GameObject => gameObject;
        
        public void SetData(LastBetStatisticalData data, int index)
        {
            _data = data;
            _timeText.text = _data.Time.ToString("hh:mm:ss");
            // Dividing by 100d before formatting turns 1250 into "12.50".
            _betText.text = $"{(_data.Bet / 100d):F2}";
            _payKfText.text = GameUtils.FormatKfFast(_data.PayKf);
            // Zero profit counts as non-negative, so it gets the plus sign and the positive
            // colour; a loss of -300 prints as "-3.00" in the negative colour.
            if (_data.Profit >= 0)
            {
                _profitText.text = $"+{(_data.Profit / 100d):F2}";
                _profitText.color = _profitPositiveTextColor;
            }
            else
            {
                _profitText.text = $"{(_data.Profit / 100d):F2}";
                _profitText.color = _profitNegativeTextColor;                
            }
        }
    }
}
