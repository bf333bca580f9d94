using Host;
using SolreTec.Common.Internal.Client;
using SolreTec.Server;
using UnityEngine;
using Xunit;

public class HostTests
{
	// The host's Plinko scene against the server stand-in: Ready with the places' balances, then place 3's button drops a ball.
	[Fact]
	public void PlinkoSceneReachesReadyAndShowsPlaceTexts()
	{
		PlayerLoop.Reset();
		using var server = new GameServer(3);
		server.Start(GameServer.FreeUrl());
		// The URL is set before the scene is made, so the scene connects to this server.
		ServerSettings.Url = server.Url;
		Scenes.Plinko();
		Assert.True(PlinkoTable.RunUntil(() => Scenes.PlinkoState() == "Ready" && P3().Contains("Balance: 100") && P3().Contains("EUR")));
		Host.Program.Apply("3");
		Assert.True(PlinkoTable.RunUntil(() => P3().Contains("Ball: ")));
		Assert.True(PlinkoTable.RunUntil(() => P3().Contains("Profit: ")));
		// Reset again, so the scene's objects do not reach later tests.
		PlayerLoop.Reset();
	}

	static string P3() => ScreenPrinter.Read().TryGetValue("P3", out string texts) ? texts : "";
}
