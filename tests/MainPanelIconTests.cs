using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main panel's function icons after entering the game with the stand-in servers.</summary>
public class MainPanelIconTests
{
    const string Icons = "UI/Camera/outputPanel/MainPanel/topRightPanel/littleMapPrefab(Clone)/iconsManagerData/";

    /// <summary>The press and release a mouse click gives an object (found by its path once it is active).</summary>
    static void Click(string path)
    {
        Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(path) != null, 3000, 2), "no active " + path);
        GameObject go = GameObject.Find(path);
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The README's login flow from the first scene, on a copy of the shipped data whose init URL names this
    /// test's HTTP server: the server list's stand-in server, Enter (sign-in and verify, the verify tip's OK),
    /// Enter again, a role "Hero" created, the game entered.
    /// </summary>
    static void EnterGame(int httpPort)
    {
        string streaming = Path.Combine(Path.GetTempPath(), "icon-test-" + Guid.NewGuid().ToString("N"));
        StartTests.CopyFolder(Path.Combine(StartTests.ProgramData(), "StreamingAssets"), streaming);
        string settings = Path.Combine(streaming, "channelassets", "assetsconfig.json");
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("127.0.0.1:18080", "127.0.0.1:" + httpPort));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(StartTests.ProgramData(), "Resources"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streaming);
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", streaming + "-player");
        PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));

        Click("UI/Camera/Login/login/Btn_Change_Server");
        Click("UI/Camera/Windows/serverlistpanel/leftGrid/1-100");
        Click("UI/Camera/Windows/serverlistpanel/rightGrid/recommedItemPrefab(Clone)");
        PlayerLoopStandIn.RunFrames(30);
        Click("UI/Camera/Login/login/mStartFunction");
        Click("UI/Camera/longstandingWindow/CommonTipsPanel/mObj_go/rButton_tf");
        Assert.True(PlayerLoopStandIn.RunUntil(() => GameSdkManager._instance.LoginVerifySucceed, 3000, 2));
        Click("UI/Camera/Login/login/mStartFunction");
        // The role panel picks its job once the dependencies it preloads are in.
        Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.CrtDependency, 3000, 2));
        UIInput name = GameObject.Find("UI/Camera/Login/characterpanel/inputName").GetComponent<UIInput>();
        name.value = "Hero";
        name.Submit();
        Click("UI/Camera/Login/characterpanel/create_go");
        Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.InGameScene, 3000, 2));
    }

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
            EnterGame(servers.HttpPort);
            string rankIcon = Icons + "FixGrid/0002_1059";
            Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(rankIcon) != null, 3000, 2));

            Click(rankIcon);
            Assert.True(PlayerLoopStandIn.RunUntil(() => UIManager.GetInstance().IsPanelDisplay("rankingpanel"), 1000, 2));
            Assert.DoesNotContain("game: request 160", written());
            Click("UI/Camera/Windows/rankingpanel/Btn_ZL_Click");
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 160 ("), 1000, 2));
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
