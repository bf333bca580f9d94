/*
 * Runs a whole PlinkoTable against its server and checks a place's Play button from press to
 * result. ReadyTable waits until the main machine is Ready and the bet info has arrived twice, and
 * from then on records every DropNewBall. Each test presses a place through DeviceInput, steps
 * with PlinkoTable.RunUntil, and reads player states, model fields, server balances and the
 * place's StatsCounter.
 */
using System.Collections.Generic;
using SolreTec.Base.Components.Models;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko.Data;
using SolreTec.Server;
using Xunit;

public class PlayerTests
{
	private static PlinkoTable ReadyTable(List<MwPlinkoBet> drops)
	{
		var table = new PlinkoTable();
		int infos = 0;
		table.Model.EventManager.Bind("OnBetArrayChanged", () => infos++);
		// ready, and the info asked again on entering Ready has been applied
		Assert.True(PlinkoTable.RunUntil(() => table.Fsm.CurrentName == "Ready" && infos == 2));
		// Bound only once Ready is reached, so the list holds just the drops that follow the
		// test's presses.
		table.Model.EventManager.Bind<MwPlinkoBet>("DropNewBall", drops.Add);
		return table;
	}

	private static long Stat(PlinkoTable table, int place, string name) => table.Model.Get<StatsCounter>($"P{place}Stats").Get(name);

	[Fact]
	public void PressDropsThePlacesBet()
	{
		var drops = new List<MwPlinkoBet>();
		using var table = ReadyTable(drops);
		table.Model.Set("P3PlayBet", 50L);

		DeviceInput.Press(3, ECustomInputCode.Play, true);
		// The press moves the player to RequestBet at once, before any frame; the drop arrives
		// later from the server.
		Assert.Equal("RequestBet", table.Player(3).CurrentName);
		Assert.True(PlinkoTable.RunUntil(() => drops.Count == 1 && table.Player(3).CurrentName == "Play"));

		var drop = drops[0];
		Assert.Equal((3, 50L), (drop.Place, drop.Bet));
		// The server has taken the 50 stake and paid the win, and the model shows the same total,
		// while the win is held back in place 3's TakeWin offset as -TotalWin.
		long balance = GameServer.StartBalance - 50 + drop.TotalWin;
		Assert.Equal(balance, table.Server.Balance(3));
		Assert.Equal(balance, table.Model.GetLong("P3Balance"));
		var offsets = table.Model.Get<BalanceOffsetStorage>("P3BalanceOffsetStorage");
		Assert.Equal(-drop.TotalWin, offsets.GetOffset((int)EPlinkoBalanceOffset.TakeWin, 3));
		Assert.Equal(GameServer.StartBalance, table.Model.GetLong("P2Balance"));
		Assert.Equal(1, Stat(table, 3, "PlaceBetTryCount"));
		Assert.Equal(0, Stat(table, 3, "BalanceMismatchPlaceBet"));
	}

	[Fact]
	public void RefusedDropShowsErrorThenPlay()
	{
		var drops = new List<MwPlinkoBet>();
		using var table = ReadyTable(drops);
		table.Server.SetBalance(5, 15);
		table.Model.Set("P5PlayBet", 20L);

		DeviceInput.Press(5, ECustomInputCode.Play, true);
		// Place 5 has 15 against a stake of 20, so the server refuses it; the next press clears
		// the error and returns to Play at once, with no drop and no charge.
		Assert.True(PlinkoTable.RunUntil(() => table.Player(5).CurrentName == "Error"));
		Assert.False(string.IsNullOrEmpty(table.Model.GetString("P5Error")));
		Assert.Equal(1, Stat(table, 5, "PlaceBetErrorErrorInsufficientBalance"));

		DeviceInput.Press(5, ECustomInputCode.Play, true);
		Assert.Equal("Play", table.Player(5).CurrentName);
		Assert.Equal(string.Empty, table.Model.GetString("P5Error"));
		Assert.Empty(drops);
		Assert.Equal(15, table.Server.Balance(5));
	}

	[Fact]
	public void PressWhileDisconnectedStaysInPlay()
	{
		var drops = new List<MwPlinkoBet>();
		using var table = ReadyTable(drops);
		table.Server.Stop();
		Assert.True(PlinkoTable.RunUntil(() => table.Fsm.CurrentName == "Disconnect"));

		DeviceInput.Press(2, ECustomInputCode.Play, true);
		Assert.Equal("Play", table.Player(2).CurrentName);
		// With the connection gone, the press is not sent on and only counts as PressIgnoredPlay.
		Assert.Equal(1, Stat(table, 2, "PressIgnoredPlay"));
	}

	[Fact]
	public void WrongBetIsLowered()
	{
		var drops = new List<MwPlinkoBet>();
		using var table = ReadyTable(drops);
		table.Model.Set("P4PlayBet", 300L);

		DeviceInput.Press(4, ECustomInputCode.Play, true);
		Assert.True(PlinkoTable.RunUntil(() => table.Model.GetLong("P4PlayBet") != 300L && table.Player(4).CurrentName == "Play"));
		// A stake of 300 is not accepted: the place's bet is lowered to 200, with no drop and no
		// charge.
		Assert.Equal(200L, table.Model.GetLong("P4PlayBet"));
		Assert.Empty(drops);
		Assert.Equal(GameServer.StartBalance, table.Server.Balance(4));
	}

	[Fact]
	public void DisconnectDuringDropReturnsToPlay()
	{
		var drops = new List<MwPlinkoBet>();
		using var table = ReadyTable(drops);
		DeviceInput.Press(6, ECustomInputCode.Play, true);
		Assert.Equal("RequestBet", table.Player(6).CurrentName);

		// A disconnect sends the player back to Play at once, yet the request already sent still
		// changes the balance on the server; no ball is dropped.
		table.Player(6).Invoke("OnDisconnect");
		Assert.Equal("Play", table.Player(6).CurrentName);
		Assert.True(PlinkoTable.RunUntil(() => table.Model.GetLong("P6Balance") != GameServer.StartBalance));
		Assert.Empty(drops);
	}
}
