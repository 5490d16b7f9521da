using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main panel's function drawer after entering the game with the stand-in servers.</summary>
public class DrawerTests
{
    const string Down = "UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)";

    static void Wait(float seconds)
    {
        float until = Time.time + seconds;
        PlayerLoopStandIn.RunUntil(() => Time.time > until, 3000, 5);
    }

    /// <summary>
    /// The switch opens the drawer with one button for each main_btn_config row of _row 10 and up, named by
    /// its _system_name; the title button opens the title window; the switch closes the drawer and hides them.
    /// </summary>
    [Fact]
    public void TheSwitchShowsOneButtonPerRowTheTitleButtonOpensItsWindowAndTheSwitchHidesThem()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.Null(GameObject.Find(Down + "/Panel/buttonWidt"));

            LoginFlow.Click(Down + "/buttonSwitch_go");
            GameObject drawer = LoginFlow.Find(Down + "/Panel/buttonWidt");
            string[] shown = drawer.GetComponentsInChildren<DownCenterButtonView>().Select(b => b.name_lbl.text).OrderBy(n => n).ToArray();
            string[] rows = JsonDB.main_btn_configDBDict.Values.Where(r => r._row >= 10).Select(r => r._system_name).OrderBy(n => n).ToArray();
            Assert.NotEmpty(rows);
            Assert.Equal(rows, shown);

            LoginFlow.Click(Down + "/Panel/buttonWidt/rightGo/66_Titles/itemClick_go");
            LoginFlow.Find("UI/Camera/Windows/titlepanel");

            // The switch ignores a second press for 0.6 s after the first.
            Wait(0.8f);
            LoginFlow.Click(Down + "/buttonSwitch_go");
            Assert.True(PlayerLoopStandIn.RunUntil(() => !drawer.activeInHierarchy, 3000, 5));
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
