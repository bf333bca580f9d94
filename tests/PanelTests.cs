/*
 * Checks the Plinko panel views one component at a time. Each test builds a small hierarchy with
 * the Host.Scenes helpers, drives it through model fields and per-place events named by
 * CommonUtils.Event, advances time with PlayerLoop.Frame, and then reads the texts, alpha,
 * positions or states that result. The constructor runs before every test, so each test starts
 * with a reset player loop, the invariant culture, a fresh GameModel.Current and no GameSettings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;
using SolreTec.Common.GameComponents.Players;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko;
using SolreTec.Plinko.Base;
using SolreTec.Plinko.Data;
using SolreTec.Plinko.MainFSM;
using SolreTec.Plinko.Views.LastBets;
using SolreTec.Plinko.Views.PlayerPanel;
using SolreTec.Plinko.Views.TopWins;
using SolreTec.SingleGameCommon.Players;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZalmeNo.Internal.Proto.Stellar;
using static Host.Scenes;

public class PanelTests
{
	private readonly DynamicModel _model;

	public PanelTests()
	{
		PlayerLoop.Reset();
		// Formats such as "1.00" and "123.45" are asserted literally, so they must not depend on
		// the machine's culture.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GameModel.Current = _model = new GameModel(new Dictionary<string, object>());
		GameSettings.Current = null;
	}

	private static void Run(float seconds)
	{
		// Runs frames of 0.1 s until their float sum reaches seconds, so Run(1) gives ten frames;
		// timings below hold to about a frame.
		for (var t = 0f; t < seconds; t += 0.1f) PlayerLoop.Frame(0.1f);
	}

	[Fact]
	public void WinShowsWinInfoThenPlay()
	{
		var root = Obj("panel", null, false);
		var win = Add<PlinkoPlayerWebWinPanel>(Obj("win", root));
		Set(win, "_canvasGroup", Add<CanvasGroup>(win.gameObject), "_timeAnim", 0.2f);
		var panel = Add<PlinkoPlayerPanel>(root);
		root.SetActive(true);
		panel.Index = 1;
		var bet = new MwPlinkoBet { Place = 1, Bet = 100, TotalKf = 200, TotalWin = 200 };
		_model.EventManager.Invoke(CommonUtils.Event(1, "ShowWin"), bet);
		Run(1);
		// After about a second the place shows its win info with the panel fully faded in; by 3.5
		// s in all it has gone back to Play and faded out.
		Assert.Equal(EPlinkoPlayerStateType.WinInfo, _model.Get<EPlinkoPlayerStateType>("P1Status"));
		Assert.Equal(1f, win.GetComponent<CanvasGroup>().alpha);
		Run(2.5f);
		Assert.Equal(EPlinkoPlayerStateType.Play, _model.Get<EPlinkoPlayerStateType>("P1Status"));
		Assert.Equal(0f, win.GetComponent<CanvasGroup>().alpha);
	}

	[Fact]
	public void BalanceTextFollowsWinOffset()
	{
		var go = Obj("balance", null, false);
		var text = Add<TextMeshProUGUI>(go);
		var balance = Add<PlinkoPlayerBalance>(go, "_tBalance", text);
		Set(balance, "_tBalanceAnim", Add<TextAnim>(go, "_text", text));
		go.SetActive(true);
		var storage = new BalanceOffsetStorage();
		storage.ChangeBalanceOffset((int)EPlinkoBalanceOffset.TakeWin, -1000, 1);
		_model.Set("P1BalanceOffsetStorage", storage);
		_model.Set("P1Currency", "EUR");
		_model.Set("P1Balance", 1500L);
		// Index goes to 0 first so that setting it to 1 is a real change of place; the last check
		// relies on place 0's events being dropped by that change.
		balance.Index = 0;
		balance.Index = 1;
		// The text shows the balance plus its offsets: 1500 + (-1000) = 500.
		Assert.Equal(GameUtils.GetFormattedValueString(500, "EUR"), text.text);
		_model.EventManager.Invoke(CommonUtils.Event(1, "AnimateBalanceOffsetChangeWithDelay"), EPlinkoBalanceOffset.TakeWin, 1000L, 1, 1f, 0.5f);
		Run(1);
		// Midway the offset has only partly run back, so the shown balance lies strictly between
		// 500 and 1500.
		Assert.InRange(storage.Total, -999, -1);
		Assert.Equal(GameUtils.GetFormattedValueString(1500 + storage.Total, "EUR"), text.text);
		Run(1);
		Assert.Equal(GameUtils.GetFormattedValueString(1500, "EUR"), text.text);
		Assert.Equal(0, storage.Total);
		_model.EventManager.Invoke(CommonUtils.Event(0, "AnimateBalanceOffsetChange"), EPlinkoBalanceOffset.TakeWin, 1000L, 1, 1f);
		Run(2);
		Assert.Equal(0, storage.Total); // place 0's events no longer reach place 1's balance
	}

	[Fact]
	public void LastBetPlateShowsWinAndLoss()
	{
		var plate = new GameObject("plate").AddComponent<LastBetsPlate>();
		// All four texts sit on one object; the Text function below tells them apart by reading
		// each private field.
		foreach (var t in new[] { "_timeText", "_betText", "_payKfText", "_profitText" }) Set(plate, t, Add<TextMeshProUGUI>(plate.gameObject));
		Set(plate, "_profitNegativeTextColor", Color.red, "_profitPositiveTextColor", new Color(0, 1, 0));
		string Text(string field) => ((TMP_Text)typeof(LastBetsPlate).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(plate)).text;

		plate.SetData(new LastBetStatisticalData { Time = new DateTime(2024, 5, 1, 14, 5, 9), Bet = 100, PayKf = 300, Profit = 200 }, 0);
		// 14:05:09 shows as 02:05:09, a 12-hour clock; amounts are hundredths, so 100 reads 1.00
		// and a profit of 200 reads +2.00 with its sign.
		Assert.Equal("02:05:09", Text("_timeText"));
		Assert.Equal("1.00", Text("_betText"));
		Assert.Equal(GameUtils.FormatKfFast(300), Text("_payKfText"));
		Assert.Equal("+2.00", Text("_profitText"));
		plate.SetData(new LastBetStatisticalData { Time = new DateTime(2024, 5, 1, 9, 0, 0), Bet = 250, PayKf = 0, Profit = -250 }, 1);
		Assert.Equal("09:00:00", Text("_timeText"));
		Assert.Equal("-2.50", Text("_profitText"));
		Assert.Equal(Color.red, ((TMP_Text)typeof(LastBetsPlate).GetField("_profitText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(plate)).color);
	}

	// one default TopWinPlateOptions (a private type: object[] items are made as the field's element type)
	private static TopWinPlate Plate()
	{
		var plate = Add<TopWinPlate>(Obj("topWin", null));
		// The value text is created first and the time text second, which is why the tests read
		// child 0 for the value and child 1 for the time.
		return (TopWinPlate)Set(plate, "_backgroundImage", Add<Image>(plate.gameObject), "_winValueText", Text("value", plate.gameObject),
			"_winTimeText", Text("time", plate.gameObject), "_panelsOptions", new object[] { new object[0] });
	}

	/// <summary>
	/// TimeAgo is in seconds and is shown in its largest whole unit: 2 days 1 hour gives "2 d ago"
	/// and 3 h 10 min "3 h ago"; four minutes falls under "Just now" while ten do not, and 12345
	/// hundredths read 123.45.
	/// </summary>
	[Theory]
	[InlineData(2 * 86400 + 3600, "2 d ago")]
	[InlineData(3 * 3600 + 600, "3 h ago")]
	[InlineData(10 * 60, "10 min ago")]
	[InlineData(4 * 60, "Just now")]
	public void TopWinPlateShowsTimeAgo(long timeAgo, string expected)
	{
		var plate = Plate();
		plate.SetData(new MwPlinkoTopWinData { Value = 12345, TimeAgo = timeAgo }, 0);
		Assert.Equal(expected, plate.transform.GetChild(1).GetComponent<TMP_Text>().text);
		Assert.Equal("123.45", plate.transform.GetChild(0).GetComponent<TMP_Text>().text);
	}

	[Fact]
	public void TopWinsListHidesWhenEmpty()
	{
		var root = Obj("topWins", null, false);
		var list = Add<TopWinPlatesList>(root);
		var prefab = Plate();
		prefab.gameObject.SetActive(false);
		Set(list, "_prefab", prefab);
		root.SetActive(true);
		_model.Set("TopWins", new List<MwPlinkoTopWinData>());
		// An empty list hides the whole root on the first frame; adding an entry shows it again at
		// once, without a frame, with 7200 s read as "2 h ago".
		PlayerLoop.Frame(0.1f);
		Assert.False(root.activeSelf);
		_model.Set("TopWins", new List<MwPlinkoTopWinData> { new() { Value = 500, TimeAgo = 7200 } });
		Assert.True(root.activeSelf);
		Assert.Equal("2 h ago", root.GetComponentsInChildren<TopWinPlate>(false)[0].transform.GetChild(1).GetComponent<TMP_Text>().text);
	}

	private class Recorder : FsmState
	{
		public readonly List<string> Calls = new();

		public Recorder()
		{
			Bind("OnStateTick", () => Calls.Add("OnStateTick"));
			Bind("OnStateChanged", () => Calls.Add("OnStateChanged"));
		}
	}

	[Fact]
	public void StateUpdaterRelaysStateToFsm()
	{
		var state = new Recorder();
		GameSettings.Current = new GameSettings { Model = _model, Fsm = new FSM() };
		GameSettings.Current.Fsm.Add(state);
		GameSettings.Current.Fsm.Change(nameof(Recorder));
		Add<PlinkoStateUpdater>(Obj("game", null));
		PlayerLoop.Frame(0.1f);
		_model.Set("State", new MwGameState { Status = PEventGameState.Bet });
		Assert.Equal(new[] { "OnStateChanged", "OnStateTick" }, state.Calls);
		_model.Set("State", new MwGameState { Status = PEventGameState.Bet });
		_model.Set("State", new MwGameState { Status = PEventGameState.Win });
		// OnStateTick comes with every State set, but OnStateChanged only when Status differs from
		// the last one, and it comes before the tick: Bet, Bet again, then Win.
		Assert.Equal(new[] { "OnStateChanged", "OnStateTick", "OnStateTick", "OnStateChanged", "OnStateTick" }, state.Calls);
	}

	[Fact]
	public void WinInfoShowsLastWinInPlaceCurrency()
	{
		var root = Obj("panel", null, false);
		var win = Obj("win", root);
		TMP_Text kf = Text("kf", win), sum = Text("win", win);
		var info = Add<PlinkoPlayerWinInfo>(win, "_tKf", kf, "_tWin", sum);
		var panel = Add<PlinkoPlayerPanel>(root);
		root.SetActive(true);
		_model.Set("P2Currency", "EUR");
		panel.Index = info.Index = 2;
		_model.EventManager.Invoke(CommonUtils.Event(2, "ShowWin"), new MwPlinkoBet { Place = 2, Bet = 100, TotalKf = 350, TotalWin = 350 });
		// No frame is run: ShowWin fills both texts at once, with the sum in the place's currency.
		Assert.Equal(GameUtils.FormatKfFast(350), kf.text);
		Assert.Equal(GameUtils.GetFormattedValueString(350, "EUR"), sum.text);
	}

	[Fact]
	public void DesktopPanelClickAnimAndBorders()
	{
		// A place 240 wide inside a row 1440 wide; with four players, place 1 shows only its right
		// border, 60 wide and at x 150.
		var place = Obj("place", Obj("places", null, true, 1440, 400), false, 240, 400);
		var button = Obj("button", place);
		GameObject left = Obj("left", place), right = Obj("right", place);
		var panel = Add<PlinkoPlayerPanelDesktop>(place, "_clickAnim", Add<AxAnim>(button),
			"_playerBorders", Add<PlayerBorders>(place, "_leftBorder", left.transform, "_rightBorder", right.transform));
		place.SetActive(true);
		_model.Set("MaxPlayerCount", 4);
		panel.Index = 1;
		Assert.False(left.activeSelf);
		Assert.True(right.activeSelf);
		Assert.Equal(new Vector2(150, 0), ((RectTransform)right.transform).anchoredPosition);
		Assert.Equal(60f, ((RectTransform)right.transform).sizeDelta.x);
		// A Play press on place 1 plays the click animation: the button is scaled up by about a
		// tenth after 0.05 s and is back to 1 within half a second.
		_model.EventManager.Invoke(CommonUtils.Event(1, "DeviceBtn"), ECustomInputCode.Play, false);
		PlayerLoop.Frame(0.05f);
		Assert.InRange(button.transform.localScale.x, 1.05f, 1.15f);
		Run(0.5f);
		Assert.Equal(Vector3.one, button.transform.localScale);
	}

	[Fact]
	public void PosMoverSlidesOnItsEvent()
	{
		var go = Obj("mover", null);
		Add<ObjectPosMover>(go, "_eventName", "MovePanel", "_finishPosition", new Vector3(100, 0, 0), "_animationDuration", 0.4f);
		PlayerLoop.Frame(0.1f);
		_model.EventManager.Invoke("MovePanel", true);
		PlayerLoop.Frame(0.2f);
		// Once its event has fired, 0.2 s into a 0.4 s move the mover is about halfway, near 50;
		// false sends it back to its start at zero.
		Assert.InRange(go.transform.localPosition.x, 49f, 51f);
		Run(0.5f);
		Assert.Equal(new Vector3(100, 0, 0), go.transform.localPosition);
		_model.EventManager.Invoke("MovePanel", false);
		Run(0.5f);
		Assert.Equal(Vector3.zero, go.transform.localPosition);
	}
}
