using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main panel's function icons after entering the game with the stand-in servers.</summary>
public class MainPanelIconTests
{
    const string Icons = "UI/Camera/outputPanel/MainPanel/topRightPanel/littleMapPrefab(Clone)/iconsManagerData/";

    /// <summary>
    /// Entered, the game server's open systems (222) show the ranking icon; its click opens the ranking
    /// window, whose chart button asks the game server for the chart (request 160, GetChartInfo).
    /// </summary>
    [Fact]
    public void TheRankingIconOpensTheRankingWindowWhoseChartRequestReachesTheGameServer()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        TextWriter captured = TextWriter.Synchronized(log);
        Console.SetOut(captured);
        // What the servers (on their own threads) and the program have written so far.
        Func<string> written = () => { lock (captured) return log.ToString(); };
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            string rankIcon = Icons + "FixGrid/0002_1059";
            Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(rankIcon) != null, 3000, 2));

            LoginFlow.Click(rankIcon);
            Assert.True(PlayerLoopStandIn.RunUntil(() => UIManager.GetInstance().IsPanelDisplay("rankingpanel"), 1000, 2));
            Assert.DoesNotContain("game: request 160", written());
            LoginFlow.Click("UI/Camera/Windows/rankingpanel/Btn_ZL_Click");
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 160 ("), 1000, 2));
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
