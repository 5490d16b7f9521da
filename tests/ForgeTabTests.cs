using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The forge menu opened from the main panel after entering the game with the stand-in servers.</summary>
public class ForgeTabTests
{
    const string Forge = "UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuContent/equipupgradepanel(Clone)";

    /// <summary>
    /// The forge button opens the forge on its level-up window; each tab then opens its window in the
    /// forge's page and the window before it closes, with the hero holding no equipment.
    /// </summary>
    [Fact]
    public void EachForgeTabOpensItsWindowAndClosesThePreviousOne()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            LoginFlow.Click("UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)/Btn_OnDuanZao");
            string previous = "equipleveluppanel";
            LoginFlow.Find(Forge + "/panel_tf/" + previous);

            foreach (string[] tab in new[]
            {
                new[] { "104802", "equipcomposepanel" },
                new[] { "104803", "equiphardenpanel" },
                new[] { "104804", "equipsignaturepanel" },
                new[] { "1054", "equipgempanel" },
            })
            {
                LoginFlow.Click(Forge + "/tag_grid/" + tab[0]);
                LoginFlow.Find(Forge + "/panel_tf/" + tab[1]);
                Assert.Null(GameObject.Find(Forge + "/panel_tf/" + previous));
                previous = tab[1];
            }
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
