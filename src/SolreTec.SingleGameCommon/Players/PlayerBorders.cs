/*
 * Positions one panel's side borders within a row of playerAll places numbered from 1; the first
 * place hides its left border and the last place its right.
 */
using UnityEngine;

namespace SolreTec.SingleGameCommon.Players
{
	public class PlayerBorders : MonoBehaviour
	{
		[SerializeField] private RectTransform _leftBorder;
		[SerializeField] private RectTransform _rightBorder;

		public void SetBorderSettings(int playerAll, int indexThis, float areaWidth, float playerWidth)
		{
			if (playerAll <= 0)
				return;
			// With area 1000, 4 places and panel 200, the gap is (250-200)/2 = 25; a negative gap
			// clamps to 0.
			var width = Mathf.Max(0, (areaWidth / playerAll - playerWidth) / 2);
			SetBorder(_leftBorder, indexThis > 1, -(playerWidth + width) / 2, width);
			SetBorder(_rightBorder, indexThis < playerAll, (playerWidth + width) / 2, width);
		}

		private static void SetBorder(RectTransform border, bool show, float x, float width)
		{
			border.gameObject.SetActive(show);
			border.anchoredPosition = new Vector2(x, 0);
			border.sizeDelta = new Vector2(width, border.sizeDelta.y);
		}
	}
}
