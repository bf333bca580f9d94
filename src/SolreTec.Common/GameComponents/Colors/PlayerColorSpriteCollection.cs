/*
 * Gives each place a sprite by number, clamped into the sprite array's range.
 */
using System;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Colors
{
	public class PlayerColorSpriteCollection : ScriptableObject
	{
		[SerializeField] private Sprite[] _sprites;

		public Sprite GetSprite(int playerId) =>
			_sprites == null || _sprites.Length == 0 ? null : _sprites[Math.Clamp(playerId - 1, 0, _sprites.Length - 1)];
	}
}
