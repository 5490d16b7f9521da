using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The little chat's sit button after entering the game with the stand-in servers.</summary>
public class SittingTests
{
    const string SitButton = "UI/Camera/outputPanel/MainPanel/bottomPanel/littleChatPrefab(Clone)/Sitting/sitting_btn";
    const string SitEffect = "ProjectRoot/GameScene/Hero(Clone)/Root/dazuo_effect(Clone)";

    /// <summary>
    /// On the first map (it has its plugin_pos row) a click on the sit button sends the sit request and the
    /// server's state answer sits the hero (its sit effect shows); a second click sends the stand-up request
    /// and the hero stands.
    /// </summary>
    [Fact]
    public void SitButtonSitsTheHeroAndASecondClickStandsItUp()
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
            LoginFlow.Find(SitButton);
            PlayerLoopStandIn.RunFrames(30);
            Assert.False(DisplayMap.mIsSitting);

            LoginFlow.Click(SitButton);
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 218 onLineMeditation 100 ("), 1000, 2), "no sit request");
            Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.mTarget.mIsSitting && GameObject.Find(SitEffect) != null, 1000, 2), "the hero does not sit");
            Assert.True(DisplayMap.mIsSitting);

            LoginFlow.Click(SitButton);
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 218 onLineMeditation 200 ("), 1000, 2), "no stand-up request");
            Assert.True(PlayerLoopStandIn.RunUntil(() => !DisplayMap.mTarget.mIsSitting && GameObject.Find(SitEffect) == null, 1000, 2), "the hero does not stand up");
            Assert.False(DisplayMap.mIsSitting);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
