/*
 * Drops Plinko balls and sets up the cup row. Awake builds a pool of balls. After binding, each
 * "DropNewBall" event rents a ball and starts it on the path the pathfinder finds for that bet.
 * The drop's completion callback hands the ball back to the pool. An "OnCupMultsChanged" event
 * reads the multipliers from the model and shows one cup per multiplier.
 */
using System;
using org.ElvoMex.Core;
using SolreTec.ObjectPool;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Views.Balls;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace SolreTec.Plinko.Gameplay
{
	public class GameBallController : Binder
	{
		#region variables
		[SerializeField] private PlinkoBall _ballPrefab;
		[SerializeField] private Transform _ballsParent;

		[Space]
		[SerializeField] private PlinkoPathfinder _pathfinder;
		[SerializeField] private RectTransform _startBallPosition;
		[SerializeField] private AGridObject[] _startNails;

		[Space]
		[SerializeField] private GridCup[] _cups;
		#endregion
		
		#region dependencies

		private GameObjectPool<PlinkoBall> _ballPool;
		#endregion
		
		public GameBallController()
		{
			AddAwake(AwakeThis);
		}
		
		#region lifecycle

		private void AwakeThis()
		{
			_ballPool = new GameObjectPool<PlinkoBall>(_ballPrefab, _ballsParent);
			_ballPool.PreloadAsync(5, 5);
		}
		
		protected override void BindOnStart()
		{
			AutoBind<MwPlinkoBet>("DropNewBall", DropNewBall);
			AutoBind("OnCupMultsChanged", OnCupMultsChanged);
		}
		#endregion
		
		private void DropNewBall(MwPlinkoBet bet)
		{
			PlinkoBall ball = _ballPool.Rent();
			ball.BeginDrop(bet, _pathfinder.FindPath(bet), _startBallPosition.position, Quaternion.identity, 0, () =>
			{
				_ballPool.Return(ball);
			});
		}

		private void OnCupMultsChanged()
		{
			var cupMults = Model.Get("CupMults", (int[]) null);
			int len = cupMults.Length;

			// Cups with an index past the multiplier array are hidden. For example, 15 cups and 13
			// multipliers leave cups 13 and 14 inactive, while cups 0 to 12 get their multiplier
			// and index.
			for (int i = 0; i < _cups.Length; i++)
			{
				if (i >= len)
				{
					_cups[i].gameObject.SetActive(false);
					continue;
				}
				
				_cups[i].gameObject.SetActive(true);
				_cups[i].Multiplier = cupMults[i];
				_cups[i].Index = i;
			}
		}
	}
}
