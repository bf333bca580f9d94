/*
 * Tests for the Rocket game: a full start against the GameServer with a fast clock, the per-round
 * bot list, the skin builder, the jackpot min-bet panel, auto-play stop rules and the transform
 * copier. Scenes are built with the static helpers Obj, Add, Set and Text, which create
 * GameObjects and components and set fields given by name. They are advanced with PlayerLoop.Frame
 * or PlinkoTable.RunUntil. xUnit makes a new class instance for each test, so the constructor
 * resets PlayerLoop before every test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.RocketGame;
using SolreTec.RocketGame.AutoSettings;
using SolreTec.RocketGame.MainFSM;
using SolreTec.RocketGame.PilotCommon;
using SolreTec.RocketGame.RocketInternal;
using SolreTec.RocketGame.Skin;
using SolreTec.RocketGame._SRC.PilotCommon.Components;
using SolreTec.Server;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZalmeNo.Internal.Proto.Stellar;
using static Host.Scenes;

public class RocketTests
{
	public RocketTests() => PlayerLoop.Reset();

	[Fact]
	public void StartPollsRoundsIntoTheModel()
	{
		using var server = new GameServer(7);
		var start = DateTime.UtcNow;
		var real = Stopwatch.StartNew();
		// One real second equals 20 server seconds, so the 2 s bet time set next lasts about 0.1 s
		// of real time.
		server.Clock = () => start + real.Elapsed * 20; // 20x server time, short rounds: one takes about half a second
		server.BetTime = TimeSpan.FromSeconds(2);
		server.MaxCrash = 300;
		server.Start(GameServer.FreeUrl());
		ServerSettings.Url = server.Url;
		var game = new GameObject("Rocket").AddComponent<RocketGameMain>();
		var model = game.Model;
		Assert.Equal("Init", game.Settings.Fsm.CurrentName);

		// Distinct statuses and round ids are collected from OnStateChanged, and three of each
		// mean the game has followed several rounds.
		var seen = new HashSet<PEventGameState>();
		var rounds = new HashSet<long>();
		model.EventManager.Bind<MwGameState>("OnStateChanged", s => { seen.Add(s.Status); rounds.Add(s.UniqueId); });
		// The result is not checked here; the asserts below report what was reached.
		PlinkoTable.RunUntil(() => seen.Count >= 3 && rounds.Count >= 3);
		// The server is stopped before the checks, and no frame runs after that, so the model
		// stays as the rounds left it.
		server.Stop();

		Assert.Equal("Ready", game.Settings.Fsm.CurrentName);
		Assert.True(model.GetBool("DeviceAvailable"));
		// Sorted by enum value, exactly Bet, Win and Lose were seen.
		Assert.Equal(new[] { PEventGameState.Bet, PEventGameState.Win, PEventGameState.Lose }, seen.OrderBy(s => s));
		Assert.True(rounds.Count >= 3);
		Assert.Equal(200L, model.GetLong("TickTime"));
		Assert.NotEmpty(model.Get<List<long>>("History"));
		var bets = model.Get<List<MwBet>>("PilotPlayerBets");
		Assert.NotEmpty(bets);
		// The local bots carry the same names, in the same order, as the pilot bets.
		Assert.Equal(bets.Select(b => b.Name), model.Get<List<PlayerBot>>("BotsLocal").Select(b => b.Name));
		Assert.Equal(Enumerable.Range(1, 8), model.Get<List<int>>("ActivePlayerIndexes"));
		Assert.Equal(server.Bets.Select(b => (int)b), model.Get<int[]>("BetArray"));
		Assert.Equal(10L, model.GetLong("P8PlayBet"));
		Assert.IsType<RocketGameClientRequester>(model.Get<object>("RocketGameClient"));
	}

	[Fact]
	public void BotsListKeepsTheCurrentRound()
	{
		var list = new RocketBetInfoRoundList();
		PlayerBot Bot(string name, long bet) => RocketUtils.CreatePlayerBot(new MwBet { Name = name, Bet = bet });

		// Within round 5 the same list is kept. A name not yet present, such as Eva, is appended,
		// and a bot whose name is already there replaces the old one at its position, as Paul does
		// at index 1.
		var first = list.UpdateList(5, new List<PlayerBot> { Bot("Mia", 10), Bot("Paul", 20) });
		var paul = Bot("Paul", 20);
		Assert.Same(first, list.UpdateList(5, new List<PlayerBot> { paul, Bot("Eva", 50) }));
		Assert.Equal(new[] { "Mia", "Paul", "Eva" }, first.Select(b => b.Name));
		Assert.Same(paul, first[1]);

		// A new round id starts a new list and leaves the earlier list with its three bots.
		var second = list.UpdateList(6, new List<PlayerBot> { Bot("Ida", 100) });
		Assert.NotSame(first, second);
		Assert.Equal(new[] { "Ida" }, second.Select(b => b.Name));
		Assert.Equal(3, first.Count);
	}

	[Fact]
	public void SkinParamsDefaultsAndRequiredElements()
	{
		Sprite S(string name) => new Sprite { name = name };
		var data = ScriptableObject.CreateInstance<RocketComponentsData>();
		Set(data, "_componentElements", new List<ComponentElements>
		{
			new ComponentElements { Type = ComponentType.Body, Sprites = new List<Sprite> { S("body0"), S("body1") } },
			new ComponentElements { Type = ComponentType.Nose, Sprites = new List<Sprite> { S("nose0"), S("nose1") } },
			new ComponentElements { Type = ComponentType.Wings, Sprites = new List<Sprite> { S("wings0"), S("wings1") } },
		});
		var root = new GameObject("rocket");
		var images = Enumerable.Range(0, 3).Select(i => Add<Image>(Obj("image" + i, root))).ToArray();
		// The default index is 0 and only Nose is required. Each element type has one image, in
		// the order Body, Nose, Wings.
		var skin = Add<RocketSkinBuilder>(root, "_skinComponentsData", data, "_defaultSkinIndeces", 0,
			"_requiredElements", new List<ComponentType> { ComponentType.Nose }, "_rocketElements", new List<RocketElements>
			{
				new RocketElements { Type = ComponentType.Body, Images = new[] { images[0] } },
				new RocketElements { Type = ComponentType.Nose, Images = new[] { images[1] } },
				new RocketElements { Type = ComponentType.Wings, Images = new[] { images[2] } },
			});
		skin.Initialize();
		// Wings has two sprites in the data.
		Assert.Equal(2, data.CountComponentsByElement((int)ComponentType.Wings));

		// Index 1 picks the second sprite of each element.
		skin.UpdateSkin(new[] { 1, 1, 1 });
		Assert.Equal(new[] { "body1", "nose1", "wings1" }, images.Select(i => i.sprite.name));

		skin.UpdateSkin(new[] { 1, -1, -1 }); // -1: required → default, others → off
		Assert.Equal(new[] { "body1", "nose0" }, images.Take(2).Select(i => i.sprite.name));
		Assert.True(images[1].enabled);
		Assert.False(images[2].enabled);
		Assert.Null(images[2].sprite);

		skin.UpdateSkin(new[] { 1 }); // elements with no param: as -1
		Assert.Equal(new[] { "body1", "nose0" }, images.Take(2).Select(i => i.sprite.name));
		Assert.False(images[2].enabled);

		// Null params set every element to the default index 0 and enable all images again, Wings
		// included.
		skin.UpdateSkin(null);
		Assert.Equal(new[] { "body0", "nose0", "wings0" }, images.Select(i => i.sprite.name));
		Assert.True(images.All(i => i.enabled));
	}

	[Fact]
	public void MinBetPanelShowsWhichPlacesReachTheJackpotMinBet()
	{
		// The bets are 10, 50 and 100 for places 1 to 3. The model is made GameModel.Current
		// before any component is built.
		var model = GameModel.Current = new GameModel(new Dictionary<string, object>
		{
			{ "BetArray", new[] { 10, 20, 50, 100 } },
			{ "ActivePlayerIndexes", new List<int> { 1, 2, 3 } },
			{ "P1PlayBet", 10L }, { "P2PlayBet", 50L }, { "P3PlayBet", 100L },
		});
		// The screen is built inactive and is activated only after every field has been set.
		var root = Obj("screen", null, false);
		var prefab = Add<JpMinBetPlayerItem>(Obj("item", null));
		var colors = Set(ScriptableObject.CreateInstance<PlayerColorSpriteCollection>(), "_sprites", new[] { new Sprite { name = "p1" }, new Sprite { name = "p2" }, new Sprite { name = "p3" } });
		Set(prefab, "_goIcon", Add<Image>(Obj("icon", prefab.gameObject)).gameObject, "_icon", Add<Image>(Obj("image", prefab.gameObject)), "_iconCollection", colors);
		var panel = Add<JpMinBetPlayerPanel>(Obj("panel", root), "_prefab", prefab);
		Set(panel, "_text", Text("text", panel.gameObject));
		Add<JpMinBetBinder>(root, "_panel", panel);
		root.SetActive(true);
		PlayerLoop.Frame(0.1f);
		// With no Jackpots in the model, the panel stays hidden.
		Assert.False(panel.gameObject.activeSelf);

		bool[] Icons() => panel.GetComponentsInChildren<JpMinBetPlayerItem>(false)
			.Select(i => ((GameObject)typeof(JpMinBetPlayerItem).GetField("_goIcon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(i)).activeSelf)
			.ToArray();

		// The lower min bet, 50, is the one shown, as 0.50. Place 1's bet of 10 is below it, while
		// places 2 and 3 reach it.
		model.Set("Jackpots", new List<PEventJackpot> { new PEventJackpot { MinBet = 200 }, new PEventJackpot { MinBet = 50 } });
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal("Jackpot min bet 0.50", ((TMP_Text)typeof(JpMinBetPlayerPanel).GetField("_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).text);
		Assert.Equal(new[] { false, true, true }, Icons());

		model.Set("P1PlayBet", 50L);
		// The play-bet change is checked after five frames, while the other changes here are
		// checked without any frame in between.
		for (int i = 0; i < 5; i++) PlayerLoop.Frame(0.1f);
		Assert.Equal(new[] { true, true, true }, Icons());

		// Only active places get an item, so one icon remains.
		model.Set("ActivePlayerIndexes", new List<int> { 2 });
		Assert.Equal(new[] { true }, Icons());

		model.Set("Jackpots", new List<PEventJackpot> { new PEventJackpot { MinBet = 10 } });
		Assert.False(panel.gameObject.activeSelf); // every bet reaches it: nothing to show
	}

	[Theory]
	[InlineData("rounds", true)]
	[InlineData("decrease", true)]
	[InlineData("increase", true)]
	[InlineData("single", true)]
	[InlineData("none", false)]
	public void AutoPlayStopRules(string rule, bool complete)
	{
		// An AutoGrabRate of 150 turns auto-grab on. The cases use | rather than ||, so every call
		// runs even after one of them returns true.
		var data = new AutoPlayData { DurationRounds = 10, StopIfDecrease = 500, StopIfIncrease = 1000, StopIfSingleWin = 800, AutoGrabRate = 150 };
		Assert.True(data.AutoGrabEnabled);
		// One round out of 10 does not complete the run. In the rounds case, 9 more bring the
		// total to 10.
		Assert.False(data.AddRound(1));
		// In the decrease case, 500 is lost with no win. In increase, wins of 1100 come against a
		// bet of 100. In single, one win is exactly 800. In none, 9 rounds, a 799 win and 800 in
		// bets leave a net loss of 1. Since 800 in bets does not stop the run, the 500 decrease
		// limit counts net loss, not bets alone.
		bool result = rule switch
		{
			"rounds" => data.AddRound(9),
			"decrease" => data.AddBet(300) | data.AddWin(0) | data.AddBet(200),
			"increase" => data.AddBet(100) | data.AddWin(700) | data.AddWin(400),
			"single" => data.AddBet(100) | data.AddWin(800),
			_ => data.AddRound(8) | data.AddBet(400) | data.AddWin(799) | data.AddBet(400) | data.AddWin(0),
		};
		Assert.Equal(complete, result);
		Assert.Equal(complete, data.IsComplete());
	}

	[Fact]
	public void TransformCopierFollowsWithCappedScale()
	{
		var target = new GameObject("target").transform;
		var copier = Add<TransformCopier>(new GameObject("copier"), "_target", target);
		target.position = new Vector3(3, 4, 0);
		target.localScale = new Vector3(2, 0.5f, 1);
		PlayerLoop.Frame(0.1f);
		Assert.Equal(new Vector3(3, 4, 0), copier.transform.position);
		// The position is copied unchanged, while the x scale of 2 is capped to 1 and the values
		// 0.5 and 1 pass through.
		Assert.Equal(new Vector3(1, 0.5f, 1), copier.transform.localScale);
	}
}
