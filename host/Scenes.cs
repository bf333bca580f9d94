// The games' scenes as Unity's scene loading makes them: objects, the game's components, their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Coffee.UIExtensions;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.Common;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.GameComponents.Players;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Plinko.Base;
using SolreTec.Plinko.Gameplay;
using SolreTec.Plinko.Generator;
using SolreTec.Plinko.MainFSM;
using SolreTec.Plinko.Views;
using SolreTec.Plinko.Views.Balls;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using SolreTec.Plinko.Views.LastBets;
using SolreTec.Plinko.Views.PlayerPanel;
using SolreTec.Plinko.Views.TopWins;
using SolreTec.RocketGame.MainFSM;
using SolreTec.RocketGame.PilotCommon;
using SolreTec.SingleGameCommon.Players;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Scenes
	{
		// the main state, the orientation and the places' errors (no view of the first commit shows "P{n}Error")
		public static string PlinkoState() =>
			GameSettings.Current?.Fsm?.CurrentName + (GameSettings.Current?.Model.GetBool("IsVerticalOrientation") == true ? " (portrait)" : "") +
			string.Concat(Enumerable.Range(1, 8).Select(n => GameSettings.Current?.Model.GetString(SolreTec.CommonUtils.Field(n, "Error")))
				.Select((e, i) => string.IsNullOrEmpty(e) ? "" : $"  P{i + 1}: {e}"));

		/// <summary>
		/// Builds the Plinko tree under one Canvas: the game components, the board, the top wins
		/// and eight places. It then numbers each place's indexed components.
		/// </summary>
		public static GameObject Plinko()
		{
			// The canvas stays inactive until the end. As with a loaded scene, the components
			// added below wake only once all their serialized fields are set.
			var canvas = Obj("Canvas", null, false);
			var game = Obj("Game", canvas);
			Add<PlinkoGameMain>(game);
			Add<PlinkoStateUpdater>(game);
			Add<ScreenOrientationWatcher>(game);

			// Prefabs stay inactive and outside the canvas, so the game reaches them only through
			// the fields that reference them.
			var ballPrefab = Obj("Ball", null, false);
			var ballText = Text("Ball", ballPrefab);
			// Conv builds each object[] option. Hop(0.3f, 10) becomes an element with Duration
			// 0.3, MidpointX_Normalized 0.5 and MidpointY 10, and the outer array gives a one-item
			// array or list.
			Add<PlinkoBall>(ballPrefab, "_ballRotation", Obj("Rotation", ballPrefab).transform, "_ballShineContainer", Obj("Shine", ballPrefab).transform,
				"_ballShineScaleStages", new[] { Vector3.one, Vector3.one * 1.2f, Vector3.one * 1.4f }, "_shineScaleCurve", Linear(0, 1),
				"_ballCurrentBetText", ballText, "_betTextPosAnim", Linear(0, 40),
				"_downAnimationOptions", new object[] { Hop(0.3f, 10) }, "_sideAnimationOptions", new object[] { Hop(0.25f, 15) },
				"_bounceAnimationOptions", Hop(0.35f, 20), "_startAnimationOptions", Hop(0.3f, 5));

			var nailPrefab = Obj("Nail", null, false);
			var hit = Obj("Hit", nailPrefab);
			var x2 = Obj("X2", nailPrefab);
			// _x2Text holds the text's GameObject, not its TMP_Text component.
			Add<GridNail>(nailPrefab, "_hitImage", Add<Image>(hit), "_hitAnim", Add<AxAnim>(hit), "_x2Effect", x2,
				"_x2hitAnim", Add<AxAnim>(x2), "_x2Text", Text("X2Text", nailPrefab, "x2").gameObject);
			var cupPrefab = Obj("Cup", null, false);
			Add<GridCup>(cupPrefab, "_multiplierText", Text("x", cupPrefab));
			// An empty object[] gives an empty array or list of the field's element type.
			Add<CupImageSpriteSkinned>(cupPrefab, "_image", Add<Image>(cupPrefab), "_items", new object[0], "_defaultSprite", new Sprite());

			var board = Obj("Board", canvas);
			// The ball controller and the nail generator share this one pathfinder.
			var pathfinder = Add<PlinkoPathfinder>(board);
			var balls = Add<GameBallController>(board, "_ballPrefab", ballPrefab.GetComponent<PlinkoBall>(), "_ballsParent", Obj("Balls", board).transform,
				"_pathfinder", pathfinder, "_startBallPosition", Obj("Start", board).transform);
			// Grid copies the nail spacing to the cup spacing. The horizontal settings space nails
			// 60 by 50 under a 300 top margin, and the vertical settings 45 by 40 under 500.
			Add<GridResizer>(board, "_horizontalSettings", Grid(300, 60, 50), "_verticalSettings", Grid(500, 45, 40));
			Add<NailsGeneratorTriangle>(board, "_nailPrefab", nailPrefab.GetComponent<GridNail>(), "_cupPrefab", cupPrefab.GetComponent<GridCup>(),
				"_rowsCount", 8, "_ballController", balls, "_pathfinder", pathfinder);

			var topWinPrefab = Obj("TopWin", null, false);
			Add<TopWinPlate>(topWinPrefab, "_backgroundImage", Add<Image>(topWinPrefab), "_winValueText", Text("Win", topWinPrefab),
				"_winTimeText", Text("Time", topWinPrefab), "_panelsOptions", new object[] { new object[] { "BackgroundSprite", new Sprite(), "TimeTextColor", Color.white, "PanelWidth", 200f } });
			var topWins = Obj("TopWins", canvas);
			Add<TopWinPlatesList>(topWins, "_prefab", topWinPrefab.GetComponent<TopWinPlate>(), "_container", Obj("Items", topWins).transform);

			var platePrefab = Obj("LastBet", null, false);
			Add<LastBetsPlate>(platePrefab, "_timeText", Text("Time", platePrefab), "_betText", Text("Bet", platePrefab),
				"_payKfText", Text("Kf", platePrefab), "_profitText", Text("Profit", platePrefab),
				"_profitPositiveTextColor", new Color(0, 1, 0), "_profitNegativeTextColor", Color.red);
			// Eight places, each 240 wide, exactly fill the 1920-wide row.
			var places = Obj("Places", canvas, true, 1920, 400);
			for (int n = 1; n <= 8; n++)
				Place(n, places, platePrefab.GetComponent<LastBetsPlate>());

			canvas.SetActive(true);
			// Place n is the nth child because the places are created in order. The true argument
			// also reaches the inactive panels, so every indexed component of place n gets Index
			// n. ScreenPrinter uses that index to group texts as P1..P8.
			for (int n = 1; n <= 8; n++)
				foreach (IIndexed indexed in places.transform.GetChild(n - 1).GetComponentsInChildren<IIndexed>(true))
					indexed.Index = n;
			return canvas;
		}

		/// <summary>
		/// Until the model holds a State, this returns only the FSM state's name. After that it
		/// adds the round, status, multiplier, the first five history values and the min-bet icons.
		/// </summary>
		public static string RocketState()
		{
			var model = GameSettings.Current?.Model;
			var state = model?.Get<MwGameState>("State");
			if (state == null)
				return GameSettings.Current?.Fsm?.CurrentName;
			var places = model.Get("ActivePlayerIndexes", new List<int>());
			// The ith item that is active in the hierarchy is paired with the ith active place,
			// with + when the item's first child is active. With places [2, 5], both items shown
			// and only the first icon on, this gives P2+ P5-.
			string icons = string.Join(" ", Enumerable.Range(0, Math.Min(places.Count, _minBetItems.childCount))
				.Where(i => _minBetItems.GetChild(i).gameObject.activeInHierarchy)
				.Select(i => $"P{places[i]}{(_minBetItems.GetChild(i).GetChild(0).gameObject.activeSelf ? "+" : "-")}"));
			// Values are in hundredths: KfValue 250 prints x2.50, and a history entry 1234 prints
			// 12.34.
			return $"{GameSettings.Current.Fsm.CurrentName}  round {state.UniqueId} {state.Status} x{state.KfValue / 100.0:0.00}  history {string.Join(" ", model.Get("History", new List<long>()).Take(5).Select(h => $"{h / 100.0:0.00}"))}{(icons == "" ? "" : "  min-bet icons: " + icons)}";
		}

		static Transform _minBetItems;

		public static GameObject Rocket()
		{
			var canvas = Obj("Canvas", null, false);
			Add<RocketGameMain>(Obj("Game", canvas));
			var itemPrefab = Obj("MinBetItem", null, false);
			// A ScriptableObject takes no AddComponent, so it is created here and filled with Set.
			// With a single sprite, GetSprite clamps every place to that sprite.
			var colors = (PlayerColorSpriteCollection)Set(ScriptableObject.CreateInstance<PlayerColorSpriteCollection>(), "_sprites", new[] { new Sprite() });
			Add<JpMinBetPlayerItem>(itemPrefab, "_goIcon", Obj("Icon", itemPrefab), "_icon", Add<Image>(itemPrefab), "_iconCollection", colors);
			var jackpot = Obj("Jackpot", canvas);
			var panel = Obj("MinBet", jackpot);
			// Kept so that RocketState can read this container's children.
			_minBetItems = Obj("Items", panel).transform;
			Add<JpMinBetBinder>(jackpot, "_panel", Add<JpMinBetPlayerPanel>(panel, "_text", Text("MinBet", panel),
				"_prefab", itemPrefab.GetComponent<JpMinBetPlayerItem>(), "_container", _minBetItems));
			canvas.SetActive(true);
			return canvas;
		}

		/// <summary>
		/// Builds one place: its button and borders, a top panel that switches the play, win and
		/// jackpot panels, a web-win panel, a balance text and the last-bets list.
		/// </summary>
		static void Place(int n, GameObject places, LastBetsPlate platePrefab)
		{
			var place = Obj($"Place {n}", places, true, 240, 400);
			Add<PlinkoPlayerPanelDesktop>(place, "_clickAnim", Add<AxAnim>(Obj("Button", place)),
				"_playerBorders", Add<PlayerBorders>(place, "_leftBorder", Obj("Left", place).transform, "_rightBorder", Obj("Right", place).transform));

			var top = Obj("Top", place);
			var container = Obj("Container", top);
			// The three panels start inactive, and the top panel's list maps each state type to
			// one of them.
			var play = Obj("PlayPanel", container, false);
			Text("Hint", play, "PRESS PLAY");
			var win = Obj("WinPanel", container, false);
			Add<PlinkoPlayerWinInfo>(win, "_tKf", Text("Kf", win), "_tWin", Text("Win", win));
			var jp = Obj("JpPanel", container, false);
			Text("Hint", jp, "JACKPOT");
			Add<PlinkoPlayerTopPanel>(top, "panels", new object[] { Item(EPlinkoPlayerStateType.Play, play), Item(EPlinkoPlayerStateType.WinInfo, win),
				Item(EPlinkoPlayerStateType.Jp, jp) }, "_topPanelContainer", container, "_openAnim", Linear(0, 1), "_closeAnim", Linear(1, 0), "_timeAnim", 0.2f);

			var webWin = Obj("WebWin", place);
			Add<PlinkoPlayerWebWinPanel>(webWin, "_canvasGroup", Add<CanvasGroup>(webWin), "_timeAnim", 0.3f);
			Add<PlinkoPlayerWinInfo>(webWin, "_winParticles", Add<UIParticle>(Obj("Particles", webWin)));

			var balance = Obj("Balance", place);
			var balanceText = Text("Balance", balance);
			Add<PlinkoPlayerBalance>(balance, "_tBalance", balanceText, "_tBalanceAnim", Add<TextAnim>(balance, "_text", balanceText),
				"_animBalanceBack", Add<AxAnim>(Obj("Back", balance)));

			var lastBets = Obj("LastBets", place);
			// _playerIndex gives the list its place directly, separate from the IIndexed
			// numbering.
			Add<LastBetsPlatesList>(lastBets, "_canvasGroup", Add<CanvasGroup>(lastBets), "_backgroundTransform", Obj("Background", lastBets).transform,
				"_titleSize", 40f, "_panelSize", 30f, "_panelSpaceSize", 5f, "_playerIndex", n, "_maxPanels", 5,
				"_prefab", platePrefab, "_container", Obj("Items", lastBets).transform);
		}

		/// <summary>
		/// These helpers give the flat name/value arrays that Conv turns into an instance of the
		/// field's type.
		/// </summary>
		static object[] Item(EPlinkoPlayerStateType type, GameObject panel) => new object[] { "PanelType", type, "Panel", panel };
		static object[] Hop(float duration, float midY) => new object[] { "Duration", duration, "MidpointX_Normalized", 0.5f, "MidpointY", midY };
		static object[] Grid(float top, float dx, float dy) =>
			new object[] { "TopMargin", top, "NailDistanceX", dx, "NailDistanceY", dy, "CapDistanceX", dx, "CapDistanceY", dy };
		static AnimationCurve Linear(float from, float to) => AnimationCurve.Linear(0, from, 1, to);

		/// <summary>
		/// Every object gets a RectTransform sized width by height. Activity is set before
		/// parenting, and SetParent with false keeps the local values. A null parent leaves a root
		/// object.
		/// </summary>
		public static GameObject Obj(string name, GameObject parent, bool active = true, float width = 100, float height = 100)
		{
			var go = new GameObject(name, typeof(RectTransform));
			((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
			go.SetActive(active);
			if (parent)
				go.transform.SetParent(parent.transform, false);
			return go;
		}

		public static TMP_Text Text(string name, GameObject parent, string text = "")
		{
			var t = Add<TextMeshProUGUI>(Obj(name, parent));
			t.text = text;
			return t;
		}

		// AddComponent, then the serialized fields (name, value pairs; object[] = the field's array/list/struct/class with these items or fields)
		public static T Add<T>(GameObject go, params object[] fields) where T : Component => (T)Set(go.AddComponent<T>(), fields);

		/// <summary>
		/// Fields come as name/value pairs, so an odd count makes fields[i + 1] throw. The target
		/// is returned, so a struct boxed by Conv keeps the writes.
		/// </summary>
		public static object Set(object target, params object[] fields)
		{
			for (int i = 0; i < fields.Length; i += 2)
			{
				FieldInfo f = Field(target.GetType(), (string)fields[i]);
				f.SetValue(target, Conv(f.FieldType, fields[i + 1]));
			}
			return target;
		}

		/// <summary>
		/// The search covers the type and then its base types, because private fields are found
		/// only on the declaring class. If no class in the chain declares the name, the search ends
		/// in a call on a null type, which throws.
		/// </summary>
		static FieldInfo Field(Type type, string name) =>
			type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? Field(type.BaseType, name);

		/// <summary>
		/// Values that are not object[], and any value for an object[] field, pass unchanged. Other
		/// types are built from name/value pairs, with non-public constructors allowed.
		/// </summary>
		static object Conv(Type type, object value)
		{
			if (!(value is object[] items) || type == typeof(object[]))
				return value;
			if (!typeof(IList).IsAssignableFrom(type))
				return Set(Activator.CreateInstance(type, true), items);
			// The element type is T of T[] or the list's first generic argument. Items are
			// converted into a List<T>, which is returned as is for list fields or copied into a
			// T[].
			Type e = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
			var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e));
			foreach (object item in items)
				list.Add(Conv(e, item));
			if (!type.IsArray)
				return list;
			Array array = Array.CreateInstance(e, list.Count);
			list.CopyTo(array, 0);
			return array;
		}
	}
}
