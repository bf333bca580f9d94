/*
 * Shows a cup's payout multiplier, stored as a long in hundredths, and passes that value to a ball
 * when the ball lands in the cup.
 */
using SolreTec.Plinko.Views.Balls;
using TMPro;
using UnityEngine;

namespace SolreTec.Plinko.Views.GridObjects.Cups
{
    public class GridCup : AGridObject
    {
        [SerializeField] private long _cupMultiplier;
        [SerializeField] private TMP_Text _multiplierText;

        public int Index;

        
        /// <summary>
        /// The setter refreshes the label; writing _cupMultiplier alone leaves the text unchanged.
        /// </summary>
        public long Multiplier
        {
            get => _cupMultiplier;
            set
            {
                _cupMultiplier = value;
                UpdateMultiplierText();
            }
        }

        public void UpdateMultiplierText()
        {
            // Splits hundredths into whole and fractional parts and trims trailing zeros: 300
            // shows "3", 150 shows "1.5", and 305 shows "3.05".
            var fullPart = _cupMultiplier/100;
            var fractionalPart = _cupMultiplier - fullPart * 100;

            if (fractionalPart == 0)
            {
                _multiplierText.text = $"{fullPart}";
            }
            else
            {
                if (fractionalPart % 10 == 0)
                {
                    _multiplierText.text = $"{fullPart}.{fractionalPart/10}";
                }
                else
                {
                    _multiplierText.text = $"{fullPart}.{fractionalPart:00}";
                }
            }
        }

        public override void Hit(PlinkoBall ball)
        {
            ball.MultBetOnEnd(_cupMultiplier);
        }
    }
}
