using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The main panel's attack-mode box and its window after entering the game with the stand-in servers.</summary>
public class AttackModeTests
{
    const string LeftTop = "UI/Camera/outputPanel/MainPanel/topLeftPanel/leftTopControllerPrefab(Clone)";

    /// <summary>
    /// Entered, the box names the hero's mode the game server sends (134: 101, "Peace"); in the window a click on
    /// 105 asks for that mode (133) and, on the server's answer, the box names it ("Camp"); a click on the team
    /// mode 102 with no group shows its alert and asks for nothing.
    /// </summary>
    [Fact]
    public void AModeClickAsksForTheModeAndTheBoxNamesTheModeTheServerSends()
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
            UILabel box = LoginFlow.Find(LeftTop + "/attackModel_lbl").GetComponent<UILabel>();
            Assert.True(PlayerLoopStandIn.RunUntil(() => box.text == "Peace", 1000, 2), "the box shows \"" + box.text + "\"");

            LoginFlow.Click(LeftTop + "/attackModeBg_spr");
            LoginFlow.Click(LeftTop + "/attackmodepanel/itemGrid/105");
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 133 "), 1000, 2), "no request 133");
            Assert.True(PlayerLoopStandIn.RunUntil(() => box.text == "Camp", 1000, 2), "the box shows \"" + box.text + "\"");

            int sent = Regex.Matches(written(), "game: request 133 ").Count;
            LoginFlow.Click(LeftTop + "/attackModeBg_spr");
            LoginFlow.Click(LeftTop + "/attackmodepanel/itemGrid/102");
            Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>() != null, 1000, 5), "no alert");
            Assert.Contains("Join a team first", UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>().TaskLabel.text);
            PlayerLoopStandIn.RunFrames(60);
            Assert.Equal(sent, Regex.Matches(written(), "game: request 133 ").Count);
            Assert.Equal("Camp", box.text);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
