/*
 * Describes one neighbour link on the peg grid. It holds the direction taken and the neighbour's
 * grid position. It also records whether that step lands on another pin, leaves the grid or
 * reaches a winning cup, and which object sits there.
 */
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using SolreTec.Plinko.Views.GridObjects.Other;
using System;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace SolreTec.Plinko.Gameplay
{
	[Serializable]
	public struct PathfinderItem
	{
		public enum Directions
		{
			Right,
			BottomRight,
			BottomLeft,
			Left,
			TopLeft,
			TopRight,
		}

		public enum Types
		{
			NextPin,
			Out,
			Win
		}

		public Directions Direction;
		public Vector2Int GridPos;
		[Space(5)] public Types Type;
		public AGridObject GridObject;

		public readonly bool IsBottomRight => Direction == Directions.BottomRight;
		public readonly bool IsRight => Direction == Directions.Right;
		/// <summary>
		/// Right and BottomRight both count as moving toward the right side.
		/// </summary>
		public readonly bool IsRightOrDown => IsBottomRight || IsRight;
		public readonly bool IsBottomLeft => Direction == Directions.BottomLeft;
		public readonly bool IsLeft => Direction == Directions.Left;
		public readonly bool IsLeftOrDown => IsBottomLeft || IsLeft;
	}
}
