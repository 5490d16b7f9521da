using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RoleJobTests
{
    /// <summary>
    /// On the role panel of the login flow, each job button (100 to 105) clicked in turn shows that job's
    /// description, and the right arrow moves the nation highlight; the role created after job 103 reaches
    /// the game server as job 103 and enters the game.
    /// </summary>
    [Fact]
    public void EachJobButtonShowsItsJobAndTheRoleIsCreatedWithTheLastOne()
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
            LoginFlow.EnterGame(servers.HttpPort, () =>
            {
                foreach (int job in new[] { 100, 101, 102, 104, 105, 103 })
                {
                    LoginFlow.Click("UI/Camera/Login/characterpanel/job_" + job + "_go");
                    PlayerLoopStandIn.RunFrames(5);
                    Assert.Equal(Global.GetJobParam(job).mDesc1, LoginFlow.Find("UI/Camera/Login/characterpanel/desc_lbl").GetComponent<UILabel>().text);
                }
                // The right arrow moves the nation choice from Wei (1) to Shu (2), and the highlight with it.
                LoginFlow.Click("UI/Camera/Login/characterpanel/weiNation_go");
                LoginFlow.Click("UI/Camera/Login/characterpanel/r_go");
                CharacterPanelView view = LoginFlow.Find("UI/Camera/Login/characterpanel").GetComponent<CharacterPanelView>();
                Assert.Equal(2, view.MNation);
                Assert.Equal("shuNation_go", view.nationSelect_tf.parent.name);
            });
            Assert.DoesNotContain("KeyNotFoundException", written());
            // The character load (11) of the role created and entered.
            Assert.True(PlayerLoopStandIn.RunUntil(() => Global.mInterClient.mMainCharacter.mJob == 103, 500, 5));
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
