/*
 * Tests that start the Plinko game against a local GameServer and check what reaches its
 * DynamicModel and state machines. PlinkoTable resets PlayerLoop, starts the server on a free URL
 * and points ServerSettings.Url at it before it adds PlinkoGameMain to a new GameObject. Dispose
 * stops the server and resets the loop again. The game only moves forward through RunUntil, which
 * runs PlayerLoop frames and polls a condition. Two tests cover a full start and a server outage,
 * and the other two call the Plinko middleware converter directly on answers built by hand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Internal.Proto.GalleNo;
using SolreTec.Plinko.Base;
using SolreTec.Plinko.Internal;
using SolreTec.Plinko.MainFSM;
using SolreTec.Server;
using UnityEngine;
using Xunit;
using ZalmeNo.Internal.Proto.Stellar;

// The Plinko game as the program starts it (PlinkoGameMain on a GameObject) against the server stand-in on a free port.
public sealed class PlinkoTable : IDisposable
{
	public readonly GameServer Server = new GameServer(7);
	public readonly PlinkoGameMain Game;

	public PlinkoTable()
	{
		// PlayerLoop is reset before anything is built and again in Dispose, so each table starts
		// with an empty loop and leaves none behind.
		PlayerLoop.Reset();
		Server.Start(GameServer.FreeUrl());
		// The URL is set before the game component exists, so the GameObject created next is made
		// with this server's address already in place.
		ServerSettings.Url = Server.Url;
		Game = new GameObject("Plinko").AddComponent<PlinkoGameMain>();
	}

	public DynamicModel Model => Game.Model;
	public FSM Fsm => Game.Settings.Fsm;
	/// <summary>
	/// The tests use places 1 to 8.
	/// </summary>
	public FSM Player(int place) => Game.Settings.Players[place];

	// Runs frames (0.05 s of game time each) until the condition holds; false after 10 s of real time.
	public static bool RunUntil(Func<bool> condition)
	{
		// The limit is real time measured by the stopwatch, not a frame count. The condition is
		// checked only after a frame has run, so a condition that is already true still costs one
		// frame.
		var clock = Stopwatch.StartNew();
		while (clock.Elapsed.TotalSeconds < 10)
		{
			PlayerLoop.Frame(0.05f);
			if (condition())
				return true;
			// The short sleep leaves real time between frames for the server's answers to arrive.
			Thread.Sleep(5);
		}
		return false;
	}

	public void Dispose()
	{
		Server.Stop();
		PlayerLoop.Reset();
	}
}

public class PlinkoStartTests
{
	[Fact]
	public void StartReachesReadyWithInfoAndBalances()
	{
		using var table = new PlinkoTable();
		// Before any frame runs, the main machine is still in Init.
		Assert.Equal("Init", table.Fsm.CurrentName);
		Assert.True(PlinkoTable.RunUntil(() => table.Fsm.CurrentName == "Ready"));

		var model = table.Model;
		// The model holds int arrays, so the server's multipliers and bets are cast before they
		// are compared.
		Assert.Equal(table.Server.BucketMultipliers.Select(m => (int)m), model.Get<int[]>("CupMults"));
		Assert.Equal(table.Server.Bets.Select(b => (int)b), model.Get<int[]>("BetArray"));
		Assert.Equal("EUR", model.GetString("Currency"));
		Assert.True(model.GetBool("DeviceAvailable"));
		for (int place = 1; place <= 8; place++)
		{
			// Every place from 1 to 8 starts with the server's StartBalance, the EUR currency, a
			// play bet of 10 and its own machine in Play.
			Assert.Equal(GameServer.StartBalance, model.GetLong($"P{place}Balance"));
			Assert.Equal("EUR", model.GetString($"P{place}Currency"));
			Assert.Equal(10L, model.GetLong($"P{place}PlayBet"));
			Assert.Equal("Play", table.Player(place).CurrentName);
		}
		Assert.Equal(Enumerable.Range(1, 8), model.Get<List<int>>("ActivePlayerIndexes"));
		Assert.Equal(8, model.GetInt("PlayersCount"));
		Assert.Null(model.Get<List<MwPlinkoTopWinData>>("TopWins", null)); // no win yet: events without top wins leave none
		var jackpots = model.Get<List<PEventJackpot>>("Jackpots");
		Assert.Equal(new[] { "Mini", "Major", "Grand" }, jackpots.Select(j => j.JackpotName));
		Assert.Equal(table.Server.LocalJackpots().Jackpots.Select(j => j.Accumulate), jackpots.Select(j => j.Accumulate));

		// answers older than one already handled (as when answers overtake each other) leave the newer balances
		int answers = 0;
		model.EventManager.Bind("OnJackpotsChanged", () => answers++);
		// Setting the server clock back by a minute makes its next answers older than those
		// already handled, while SetBalance moves place 1 to 5 on the server.
		table.Server.Clock = () => DateTime.UtcNow.AddMinutes(-1);
		table.Server.SetBalance(1, 5);
		// Two jackpot events show that answers kept arriving in that time, so the unchanged
		// P1Balance shows the older answers were not applied.
		Assert.True(PlinkoTable.RunUntil(() => answers >= 2));
		Assert.Equal(GameServer.StartBalance, model.GetLong("P1Balance"));
		// Once the clock is current again, the balance of 5 is accepted.
		table.Server.Clock = () => DateTime.UtcNow;
		Assert.True(PlinkoTable.RunUntil(() => model.GetLong("P1Balance") == 5));
	}

	/// <summary>
	/// Code 200 gives Ok and 500 gives Error. For 400 the error text picks the status, and text it
	/// does not match, such as wrong place, falls back to Error. The text is copied to
	/// StatusDescription as it is, empty text included.
	/// </summary>
	[Theory]
	[InlineData(200u, "", MwResponseGameStatus.Ok)]
	[InlineData(500u, "boom", MwResponseGameStatus.Error)]
	[InlineData(400u, "wrong phase for action", MwResponseGameStatus.ErrorWrongState)]
	[InlineData(400u, "bet already placed on this place", MwResponseGameStatus.ErrorMoreOneBet)]
	[InlineData(400u, "no bet placed on this place", MwResponseGameStatus.ErrorWrongBetState)]
	[InlineData(400u, "insufficient balance", MwResponseGameStatus.ErrorInsufficientBalance)]
	[InlineData(400u, "wrong bet", MwResponseGameStatus.ErrorWrongBet)]
	[InlineData(400u, "wrong place", MwResponseGameStatus.Error)]
	public void ResponseCodesBecomeStatuses(uint code, string error, MwResponseGameStatus expected)
	{
		var response = new MiddlewareConverterPlinko().MwWebConverter.ToResponse(new PWebModuleResponse { Code = code, Error = error });
		Assert.Equal(expected, response.Status);
		Assert.Equal(error, response.StatusDescription);
		Assert.Equal(PModule.PGamesPlinko, response.ResponsePlinko.GameModule);
	}

	[Fact]
	public void DropAnswerConvertsToBetAndBalances()
	{
		var state = new PModulePlinkoState { Place = 2, Bet = 50 };
		state.Drops.Add(new PPlinkoDropResult { Win = 210, TotalWin = 210, TotalPay = 105, BucketIndex = 1 });
		var answer = new PWebModuleResponse { Code = 200, PlinkoModuleState = state, Currency = "EUR", ServerTime = 100_000 };
		answer.Balances.Add(new PPlaceBalance { Place = 2, Balance = 1055 });
		var serverEvent = new PWebModuleEvent();
		serverEvent.TopWins.Add(new PTopWin { Place = 2, Value = 105, Time = 40 });

		var converter = new MiddlewareConverterPlinko().MwWebConverter;
		var response = converter.ToResponse(answer);
		var bet = response.ResponsePlinko.Bet;
		// The drop's TotalWin of 210 becomes TotalKf, its TotalPay of 105 becomes TotalWin, and
		// BucketIndex 1 becomes CupIndex.
		Assert.Equal((2, 50L, 210L, 105L, 1), (bet.Place, bet.Bet, bet.TotalKf, bet.TotalWin, bet.CupIndex));
		// Balances are indexed by place, here place 2.
		Assert.Equal(1055L, response.Balances[2]);
		// The same converter has just handled ServerTime 100_000, and the expected TimeAgo of 60
		// matches 100_000 / 1000 minus the win's Time of 40.
		var win = converter.EventToResponse(serverEvent).TopWins.Single();
		Assert.Equal((2, 105L, 60L), (win.Place, win.Value, win.TimeAgo));
		// An answer with ServerTime 50_000, earlier than the 100_000 already handled, is marked
		// expired.
		Assert.True(converter.ToResponse(new PWebModuleResponse { Code = 200, ServerTime = 50_000 }).IsExpired);
	}

	[Fact]
	public void ServerGoneThenBackRestartsFromInit()
	{
		using var table = new PlinkoTable();
		Assert.True(PlinkoTable.RunUntil(() => table.Fsm.CurrentName == "Ready"));

		table.Server.Stop();
		// With the server stopped, the main machine reaches Disconnect, the device becomes
		// unavailable, the client disconnects and place 3 drops to Empty.
		Assert.True(PlinkoTable.RunUntil(() => table.Fsm.CurrentName == "Disconnect"));
		Assert.False(table.Model.GetBool("DeviceAvailable"));
		Assert.False(table.Game.Client.IsConnected);
		Assert.Equal(EPlinkoPlayerStateType.Empty, table.Model.Get<EPlinkoPlayerStateType>("P3Status"));

		var states = new List<string>();
		// The server restarts on the same URL the game still uses.
		table.Server.Start(table.Server.Url);
		Assert.True(PlinkoTable.RunUntil(() =>
		{
			// The state is recorded on every frame so the test can show that the way back to Ready
			// passes through Init.
			states.Add(table.Fsm.CurrentName);
			return table.Fsm.CurrentName == "Ready";
		}));
		Assert.Contains("Init", states);
		Assert.True(table.Model.GetBool("DeviceAvailable"));
		// Place 3 is awaited separately, because it may reach Play after the main machine is
		// already Ready.
		Assert.True(PlinkoTable.RunUntil(() => table.Model.Get<EPlinkoPlayerStateType>("P3Status") == EPlinkoPlayerStateType.Play));
	}
}
