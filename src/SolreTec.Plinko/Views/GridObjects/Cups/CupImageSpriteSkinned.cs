/*
 * Swaps a UI Image's sprite to match a cup color, looking the color up in a list set in the
 * inspector.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Plinko.Views.GridObjects.Cups
{
    public class CupImageSpriteSkinned : ACupElement
    {
        [SerializeField] private Image _image;
        [SerializeField] private List<CupColorData<Sprite>> _items;
        [SerializeField] private Sprite _defaultSprite;

        public override void SetColor(ECupColor color)
        {
            // The first entry with that color wins, so later duplicates are ignored; when nothing
            // matches, the default sprite is shown.
            var item = _items.FirstOrDefault(x => x.Type == color);
            if (item != null)
            {
                _image.sprite = item.Data;
                return;
            }

            _image.sprite = _defaultSprite;
        }
    }
}
