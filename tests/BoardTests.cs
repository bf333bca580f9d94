/*
 * Builds a Plinko board from hand-made prefabs and checks the pathfinder, the ball's drop and the
 * orientation watcher on it. Build runs at the start of each test: it resets the player loop,
 * installs a fresh GameModel as GameModel.Current, wires nail, cup and ball prefabs into the
 * generator on an inactive board, activates it and caches the generated cups. Time moves only
 * through PlayerLoop.Frame, and the game is driven through model fields and EventManager events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Data;
using SolreTec.Plinko.Gameplay;
using SolreTec.Plinko.Generator;
using SolreTec.Plinko.Views;
using SolreTec.Plinko.Views.Balls;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host.Scenes;

public class BoardTests
{
	private DynamicModel _model;
	private GameObject _board;
	private PlinkoPathfinder _pathfinder;
	private GridCup[] _cups;

	// a GridResizer.GridResizeSettings (a private type, made by Set from the field/value pairs)
	private static object[] ResizeSettings(float step) =>
		new object[] { "TopMargin", step, "NailDistanceX", step, "NailDistanceY", step, "CapDistanceX", step, "CapDistanceY", step };

	// Prefabs (inactive, as assets are) and a board object with the resizer, pathfinder, ball controller and generator.
	private void Build()
	{
		PlayerLoop.Reset();
		// P1LastBets starts empty so the landed ball leaves exactly one record, which
		// BallEndsInItsCupWithTheTotalWin reads with Assert.Single.
		_model = GameModel.Current = new GameModel(new Dictionary<string, object> { { "P1LastBets", new List<LastBetStatisticalData>() } });

		var nailGo = Obj("nail", null, false);
		var nail = Add<GridNail>(nailGo);
		var anim = Add<AxAnim>(nailGo);
		Set(nail, "_hitImage", Add<Image>(Obj("hit", nailGo)), "_hitAnim", anim, "_x2hitAnim", anim, "_x2Effect", Obj("x2", nailGo), "_x2Text", Obj("x2Text", nailGo));

		var cupGo = Obj("cup", null, false);
		var skin = Add<CupImageSpriteSkinned>(Obj("skin", cupGo));
		// One sprite per ECupColor, named after its colour, so a test can tell which colour a cup
		// got from its sprite name.
		Set(skin, "_image", Add<Image>(skin.gameObject), "_items", Enum.GetValues(typeof(ECupColor)).Cast<ECupColor>()
			.Select(color => new CupColorData<Sprite>(color, new Sprite { name = color.ToString() })).ToList());
		var cup = Add<GridCup>(cupGo);
		Set(cup, "_multiplierText", Add<TextMeshProUGUI>(Obj("text", cupGo)));

		var ballGo = Obj("ball", null, false);
		var move = new BallAnimationOptions { Duration = 0.1f, MidpointX_Normalized = 0.5f, MidpointY = 10 };
		var ball = Add<PlinkoBall>(ballGo);
		Set(ball, "_ballRotation", Obj("rotation", ballGo).transform, "_ballShineContainer", Obj("shine", ballGo).transform,
			"_ballShineScaleStages", new[] { Vector3.one, Vector3.one * 2 }, "_shineScaleCurve", AnimationCurve.Linear(0, 0, 1, 1),
			"_betTextPosAnim", AnimationCurve.Linear(0, 0, 1, 20), "_ballCurrentBetText", Add<TextMeshProUGUI>(Obj("text", ballGo)),
			"_downAnimationOptions", new[] { move }, "_sideAnimationOptions", new[] { move }, "_bounceAnimationOptions", move, "_startAnimationOptions", move);

		_board = Obj("board", null, false);
		// Horizontal and vertical spacings differ (40 against 30), which is what moves the nails
		// when the screen turns in OrientationsGiveDifferentPositions.
		Add<GridResizer>(_board, "_startRowNailsCount", 3, "_horizontalSettings", ResizeSettings(40), "_verticalSettings", ResizeSettings(30));
		_pathfinder = Add<PlinkoPathfinder>(_board);
		var controller = Add<GameBallController>(_board);
		Set(controller, "_ballPrefab", ball, "_ballsParent", _board.transform, "_pathfinder", _pathfinder, "_startBallPosition", Obj("start", _board).transform);
		Add<NailsGeneratorTriangle>(_board, "_nailPrefab", nail, "_cupPrefab", cup, "_ballController", controller, "_pathfinder", _pathfinder);
		Add<ScreenOrientationWatcher>(_board);
		// Activated last so the components start with every field already set; the cups are
		// collected only after this, once the generator has run.
		_board.SetActive(true);
		_cups = _board.GetComponentsInChildren<GridCup>(true);
	}

	/// <summary>
	/// Kf is in hundredths and each x2 nail doubles it, so TotalKf = kf &lt;&lt; x2Count and
	/// TotalWin = Bet * TotalKf / 100; for example, Bet(1, 125, 1) gives TotalKf 250 and TotalWin
	/// 100 * 250 / 100 = 250.
	/// </summary>
	private static MwPlinkoBet Bet(int cup, long kf, int x2Count) =>
		new MwPlinkoBet { Place = 1, Bet = 100, Kf = kf, TotalKf = kf << x2Count, TotalWin = 100 * (kf << x2Count) / 100, CupIndex = cup };

	[Fact]
	public void PathsReachEveryCupThroughTheAskedX2Nails()
	{
		Build();
		Assert.Equal(17, _cups.Length);
		Assert.Equal("Red", _cups[0].GetComponentsInChildren<Image>(true)[0].sprite.name);
		Assert.Equal("Yellow", _cups[8].GetComponentsInChildren<Image>(true)[0].sprite.name);
		foreach (GridCup cup in _cups)
			for (int x2Count = 0; x2Count <= 3; x2Count++)
			{
				MwPlinkoBet bet = Bet(cup.Index, 150, x2Count);
				PathfinderItem[] path = _pathfinder.FindPath(bet);
				Assert.Equal(0, path[0].GridPos.y);
				Assert.Same(cup, path[^1].GridObject);
				long value = bet.Bet;
				for (int i = 1; i < path.Length; i++)
				{
					// Each step must be the previous object's neighbour in the step's Direction,
					// so the path can be walked; every element before the last must be a GridNail
					// for the cast on the next line.
					Assert.Same(path[i].GridObject, path[i - 1].GridObject.Near[path[i].Direction].GridObject);
					value *= ((GridNail)path[i - 1].GridObject).IsX2 ? 2 : 1;
				}
				// The walk doubles value once per x2 nail, so this holds only when the path
				// crosses exactly x2Count of them: with x2Count 2 and Kf 150, 100 * 4 * 150 / 100
				// = 600 = TotalWin.
				Assert.Equal(bet.TotalWin, value * bet.Kf / 100);
			}
	}

	[Fact]
	public void BallEndsInItsCupWithTheTotalWin()
	{
		Build();
		var errors = new List<string>();
		// Records every message whose type is not Log while the ball falls; the handler is removed
		// before the asserts so the static event does not keep it for later tests.
		Application.LogCallback onLog = (text, stack, type) => { if (type != LogType.Log) errors.Add(text); };
		Application.logMessageReceived += onLog;
		PlayerLoop.Frame(0.02f);
		// Multipliers are in hundredths, so the cups read 1000 as 10 and 125 as 1.25.
		_model.Set("CupMults", new[] { 1000, 125, 100, 50, 30, 20, 10, 5, 0, 5, 10, 20, 30, 50, 100, 125, 1000 });
		Assert.Equal(new[] { "10", "1.25", "1", "0.5" }, _cups.Take(4).Select(cup => cup.GetComponentsInChildren<TMP_Text>(true)[0].text));

		MwPlinkoBet bet = Bet(1, 125, 1);
		_model.EventManager.Invoke("DropNewBall", bet);
		for (int i = 0; i < 100; i++)
			PlayerLoop.Frame(0.1f);
		Application.logMessageReceived -= onLog;

		PlinkoBall ball = _board.GetComponentsInChildren<PlinkoBall>(true).Single(b => b.BetData == bet);
		Assert.False(ball.gameObject.activeSelf);
		// _ballCurrentBet is private, so it is read by reflection; 250 is the TotalWin of Bet(1,
		// 125, 1), and the profit checked below is that win less the 100 stake, 150.
		Assert.Equal(250L, typeof(PlinkoBall).GetField("_ballCurrentBet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ball));
		Assert.True(Vector3.Distance(_cups[1].transform.position, ball.transform.position) < 0.01f);
		var lastBet = Assert.Single(_model.Get<List<LastBetStatisticalData>>("P1LastBets"));
		Assert.Equal(150, lastBet.Profit);
		Assert.Empty(errors);
	}

	[Fact]
	public void OrientationsGiveDifferentPositions()
	{
		Screen.SetResolution(1920, 1080, false);
		Build();
		int ratioChanges = 0;
		_model.EventManager.Bind("OnScreenRatioChanged", () => ratioChanges++);
		PlayerLoop.Frame(0.02f);
		Transform nail = _board.GetComponentsInChildren<GridNail>(true)[5].transform;
		Vector3 horizontal = nail.localPosition;
		Assert.False(_model.GetBool("IsVerticalOrientation"));

		Screen.SetResolution(1080, 1920, false);
		PlayerLoop.Frame(0.02f);
		// Turning back to landscape without running a frame leaves IsVerticalOrientation true and
		// the nail where the portrait layout put it, for the checks below.
		Screen.SetResolution(1920, 1080, false);
		Assert.True(_model.GetBool("IsVerticalOrientation"));
		Assert.True(Vector3.Distance(horizontal, nail.localPosition) > 1);
		Assert.Equal(2, ratioChanges);
	}
}
