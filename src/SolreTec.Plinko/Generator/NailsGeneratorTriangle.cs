using SolreTec.UnityExtensions;
using UnityEngine;
using System;
using System.Reflection;
using SolreTec.Plinko.Gameplay;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;

namespace SolreTec.Plinko.Generator
{
	/// <summary>
	/// Lets Awake run in the editor, so the grid is built when the object is placed in a scene.
	/// </summary>
	[ExecuteInEditMode]
	public class NailsGeneratorTriangle : MonoBehaviour
	{
		// offsets on the triangle lattice in PathfinderItem.Directions order: Right, BottomRight, BottomLeft, Left, TopLeft, TopRight
		private static readonly int[] Dx = { 1, 1, 0, -1, -1, 0 };
		private static readonly int[] Dy = { 0, 1, 1, 0, -1, -1 };

		[SerializeField] private GridNail _nailPrefab;
		[SerializeField] private GridCup _cupPrefab;
		[SerializeField] private int _rowsCount = 16;
		[SerializeField] private int[] _x2Rows = { 4, 8, 12 };
		[SerializeField] private GameBallController _ballController;
		[SerializeField] private PlinkoPathfinder _pathfinder;

		private void Awake()
		{
			// The grid is generated only when there are no grid objects under this object yet.
			// Reloading a scene therefore does not duplicate it.
			if (GetComponentsInChildren<AGridObject>(true).Length == 0)
				Generate();
		}

		// Row y holds startRowNailsCount + y nails at (x, y); the cups row y = _rowsCount holds one cup per gap of the last row.
		private void Generate()
		{
			var resizer = GetComponent<GridResizer>();
			// Reads a private field of GridResizer. If that field is renamed, GetField returns
			// null and this line throws.
			int startCount = (int)typeof(GridResizer).GetField("_startRowNailsCount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(resizer);
			var rows = new AGridObject[_rowsCount + 1][];
			for (int y = 0; y <= _rowsCount; y++)
			{
				// The cups row holds one cup per gap of the last nail row. With startCount 3 and
				// 16 rows, the last nail row has 18 nails and there are 17 cups.
				rows[y] = new AGridObject[y < _rowsCount ? startCount + y : startCount + y - 2];
				for (int x = 0; x < rows[y].Length; x++)
				{
					AGridObject obj = y < _rowsCount ? Spawn(_nailPrefab) : Spawn(_cupPrefab);
					obj.name = $"{obj.GetType().Name} {x}:{y}";
					SetSerialized(obj, "_position", new Vector2Int(x, y));
					if (obj is GridCup cup)
						cup.Index = x;
					else
						SetSerialized(obj, "_isX2", x % 2 == 0 && Array.IndexOf(_x2Rows, y) >= 0);
					rows[y][x] = obj;
				}
			}

			for (int y = 0; y <= _rowsCount; y++)
			{
				for (int x = 0; x < rows[y].Length; x++)
				{
					rows[y][x].NearArray = new PathfinderItem[Dx.Length];
					for (int d = 0; d < Dx.Length; d++)
						rows[y][x].NearArray[d] = NearItem(rows, (PathfinderItem.Directions)d, y < _rowsCount ? x : x + 1, y);
					// Clones come out of Spawn inactive. They are activated only after NearArray
					// and the serialized fields are set, so their Awake sees filled data.
					rows[y][x].gameObject.SetActive(true);
				}
			}

			GridCup[] cups = Array.ConvertAll(rows[_rowsCount], obj => (GridCup)obj);
			foreach (GridCup cup in cups)
				foreach (ACupElement element in cup.GetComponentsInChildren<ACupElement>(true))
					element.SetColor(CupColor(cup.Index, cups.Length));
			if (_pathfinder)
				_pathfinder.SetStartNails(rows[0]);
			if (_ballController)
			{
				SetSerialized(_ballController, "_startNails", rows[0]);
				SetSerialized(_ballController, "_cups", cups);
			}
		}

		// lx: column on the lattice, where cup k sits at k + 1 (between nails k and k + 1 of the last row)
		private static PathfinderItem NearItem(AGridObject[][] rows, PathfinderItem.Directions dir, int lx, int y)
		{
			int ny = y + Dy[(int)dir];
			// A neighbour in the cups row is shifted one column left. Nail (5, 15) going
			// BottomRight gives lattice column 6, which becomes cup 5, between nails 5 and 6.
			int nx = lx + Dx[(int)dir] - (ny == rows.Length - 1 ? 1 : 0);
			// Any position off the grid yields a null object, and that makes the item an Out.
			AGridObject obj = ny >= 0 && ny < rows.Length && nx >= 0 && nx < rows[ny].Length ? rows[ny][nx] : null;
			return new PathfinderItem
			{
				Direction = dir,
				GridPos = new Vector2Int(nx, ny),
				Type = obj == null ? PathfinderItem.Types.Out : obj is GridCup ? PathfinderItem.Types.Win : PathfinderItem.Types.NextPin,
				GridObject = obj
			};
		}

		private static ECupColor CupColor(int index, int count)
		{
			// The distance from the middle cup is scaled to 0..1 and then to the colour range.
			// With 17 cups, half is 8: cup 8 gets colour 0 and cups 0 and 16 get the last colour.
			// Max(1, …) keeps half above zero when there is a single cup.
			double half = Math.Max(1, count - 1) * 0.5;
			// Math.Round(double) rounds halves to even.
			return (ECupColor)(int)Math.Round(Math.Abs(index - half) / half * (Enum.GetValues(typeof(ECupColor)).Length - 1));
		}

		// the clone stays inactive (its Awake waits) until its serialized fields are filled
		private T Spawn<T>(T prefab) where T : AGridObject
		{
			bool active = prefab.gameObject.activeSelf;
			// Deactivating the prefab makes Instantiate produce an inactive clone. The prefab's
			// own active state is restored right after.
			prefab.gameObject.SetActive(false);
			T obj = Instantiate(prefab, transform);
			prefab.gameObject.SetActive(active);
			return obj;
		}

		// what Unity's SerializedObject does for an editor tool: writes a private serialized field
		private static void SetSerialized(object target, string field, object value)
		{
			// Base types are walked one by one because DeclaredOnly cannot see private fields
			// declared on a base class. If no class declares the field, nothing is written.
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (info != null)
				{
					info.SetValue(target, value);
					return;
				}
			}
		}
	}
}
