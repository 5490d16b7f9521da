using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main panel's function icons after entering the game with the stand-in servers.</summary>
public class MainPanelIconTests
{
    const string Icons = "UI/Camera/outputPanel/MainPanel/topRightPanel/littleMapPrefab(Clone)/iconsManagerData/";

    /// <summary>
    /// Entered, the game server's open systems (222) show the ranking icon; its click opens the ranking
    /// window (RankingPanelView) with a category per ranking_base row, which opens the icon's category (1080)
    /// on its first page and asks the game server for that chart (request 160, GetChartInfo); its close
    /// (GuanBi) closes it. A category's click folds it up.
    /// </summary>
    [Fact]
    public void TheRankingIconOpensTheRankingCategoriesWhoseChartRequestReachesTheGameServer()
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
            RankingPanelView ranking = UnityEngine.Object.FindObjectOfType<RankingPanelView>();
            Assert.Equal(new[] { "Personal", "Nation", "Faction", "Arena" },
                ranking.GetComponentsInChildren<RankingItemView>().Select(item => item.btnName_lbl.text));
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 160 ("), 1000, 2));

            // A category's click (its button's delegate hands OnBtnClick the row's rankId) folds the open one up.
            LoginFlow.Click("UI/Camera/Windows/rankingpanel/paiHangBang_sv/rankTale_tb/RankItem_pref(Clone)");
            Assert.False(ranking.GetComponentsInChildren<RankingItemView>()[0].isSelect);

            LoginFlow.Click("UI/Camera/Windows/rankingpanel/Btn_GuanBi");
            Assert.True(PlayerLoopStandIn.RunUntil(() => !UIManager.GetInstance().IsPanelDisplay("rankingpanel"), 100, 2));
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
