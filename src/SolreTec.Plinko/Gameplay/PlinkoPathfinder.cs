/*
 * First counts weighted paths backwards from the target cup, with memoised recursion in Ways. Then
 * it walks forward from a start nail. Each step is chosen with probability proportional to the
 * step weight times the paths left from there, so each complete path is drawn in proportion to its
 * weight. _ways, _options, _cupIndex and _x2Count are reset by each FindPath and shared by every
 * helper.
 */
using System.Collections.Generic;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using UnityEngine;
using static SolreTec.Plinko.Gameplay.PathfinderItem;

namespace SolreTec.Plinko.Gameplay
{
	// Picks a random path over the Near links from a start nail to the bet's cup through exactly as many x2 nails
	// as TotalKf / Kf = 2^k asks (paths are weighted by _sideStepWeight per Left/Right step).
	public class PlinkoPathfinder : MonoBehaviour
	{
		private static readonly Directions[] Moves = { Directions.BottomLeft, Directions.BottomRight, Directions.Left, Directions.Right };

		[SerializeField] private AGridObject[] _startNails;
		[SerializeField] private float _sideStepWeight = 0.2f;

		private readonly Dictionary<(AGridObject, bool), double[]> _ways = new();
		private readonly List<(PathfinderItem item, bool side, double weight)> _options = new();
		private int _cupIndex;
		private int _x2Count;

		public void SetStartNails(AGridObject[] startNails) => _startNails = startNails;

		public PathfinderItem[] FindPath(MwPlinkoBet bet)
		{
			_x2Count = 0;
			// Example: Kf 100 and TotalKf 800 give mult 8, and the loop runs for 8, 4 and 2, so
			// _x2Count is 3. A mult of 6 gives 2, since shifting halves it to 3 and then to 1. Kf
			// 0 counts as 1 and means no x2 nails.
			for (long mult = bet.Kf > 0 ? bet.TotalKf / bet.Kf : 1; mult > 1; mult >>= 1)
				_x2Count++;
			_cupIndex = bet.CupIndex;
			// The memo depends on _x2Count and _cupIndex, so it is cleared for every bet.
			_ways.Clear();

			int left = _x2Count;
			// When no start nail reaches the cup through exactly left x2 nails, the loop tries
			// fewer, down to 0. _options keeps the options from the last attempt.
			while (FillStartOptions(left) == 0 && left > 0)
				left--;
			if (left != _x2Count || _options.Count == 0)
				Debug.LogError($"No path to cup {bet.CupIndex} through {_x2Count} x2 nails, found {left}");
			if (_options.Count == 0)
				return null;

			var path = new List<PathfinderItem>();
			bool side = false;
			// Each pick sets side for the step just taken, and the start pick always sets it to
			// false. The walk ends when it reaches a cup.
			for (PathfinderItem item = Pick(ref side); ; item = Pick(ref side))
			{
				path.Add(item);
				if (item.GridObject is GridCup)
					return path.ToArray();
				// left becomes the number of x2 nails still needed after this object. Ways counts
				// the object itself, so its x2 is subtracted before the next moves are weighted.
				left -= X2(item.GridObject);
				FillMoveOptions(item.GridObject, side, left);
			}
		}

		private double FillStartOptions(int left)
		{
			_options.Clear();
			double total = 0;
			foreach (AGridObject nail in _startNails)
			{
				double weight = Ways(nail, false)[left];
				if (weight > 0)
					_options.Add((new PathfinderItem { GridPos = nail.Position, Type = Types.NextPin, GridObject = nail }, false, weight));
				total += weight;
			}
			return total;
		}

		private void FillMoveOptions(AGridObject from, bool cameSide, int left)
		{
			_options.Clear();
			foreach (var step in Steps(from, cameSide))
			{
				double weight = step.weight * Ways(step.next.GridObject, step.side)[left];
				if (weight > 0)
					_options.Add((step.next, step.side, weight));
			}
		}

		private IEnumerable<(PathfinderItem next, bool side, double weight)> Steps(AGridObject from, bool cameSide)
		{
			foreach (Directions dir in Moves)
			{
				bool side = dir == Directions.Left || dir == Directions.Right;
				PathfinderItem next = from.Near[dir];
				// A Left or Right step is never offered right after another side step. Out and
				// empty neighbours are skipped.
				if (!(side && cameSide) && next.Type != Types.Out && next.GridObject != null)
					yield return (next, side, side ? _sideStepWeight : 1);
			}
		}

		private PathfinderItem Pick(ref bool side)
		{
			double total = 0;
			foreach (var option in _options)
				total += option.weight;
			// Weighted pick. With weights 3 and 1, a roll of 2.5 takes the first option and a roll
			// of 3.5 the second. The final return covers a roll equal to the total, since the
			// range includes 1.
			double roll = Random.Range(0f, 1f) * total;
			foreach (var option in _options)
			{
				side = option.side;
				if ((roll -= option.weight) < 0)
					return option.item;
			}
			return _options[_options.Count - 1].item;
		}

		// ways[j] = weighted count of paths from this object to the cup meeting exactly j x2 nails (this one included)
		private double[] Ways(AGridObject obj, bool cameSide)
		{
			if (_ways.TryGetValue((obj, cameSide), out double[] ways))
				return ways;
			ways = new double[_x2Count + 1];
			// Cups end the path. Only the bet's cup counts, as one path with no x2 nails.
			if (obj is GridCup cup)
			{
				if (cup.Index == _cupIndex)
					ways[0] = 1;
			}
			else
			{
				int x2 = X2(obj);
				foreach (var step in Steps(obj, cameSide))
				{
					double[] sub = Ways(step.next.GridObject, step.side);
					// Shifts sub by this object's x2 count. For example, an x2 nail with step
					// weight w, sub [0, 2, 1] and _x2Count 2 adds [0, 0, 2w]. sub[2] is dropped
					// because it would exceed the count.
					for (int j = x2; j <= _x2Count; j++)
						ways[j] += step.weight * sub[j - x2];
				}
			}
			_ways[(obj, cameSide)] = ways;
			return ways;
		}

		private static int X2(AGridObject obj) => obj is GridNail nail && nail.IsX2 ? 1 : 0;
	}
}
