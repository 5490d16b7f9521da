using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main panel's top-left block after entering the game with the stand-in servers.</summary>
public class LeftTopClickTests
{
    const string LeftTop = "UI/Camera/outputPanel/MainPanel/topLeftPanel/leftTopControllerPrefab(Clone)";

    /// <summary>
    /// A click on the portrait opens the function drawer (its buttons show); a click on the attack-mode box opens
    /// the attack-mode window.
    /// </summary>
    [Fact]
    public void PortraitOpensTheDrawerAndTheAttackModeBoxOpensItsWindow()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            LoginFlow.Find(LeftTop + "/headIcon_spr");
            DownControllerView down = LoginFlow.Find("UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)").GetComponent<DownControllerView>();
            Transform arrow = down.buttonArrow.transform;
            Assert.Equal(0f, Mathf.DeltaAngle(arrow.localEulerAngles.z, 0f), 1);
            LoginFlow.Click(LeftTop + "/headIcon_spr");
            // The drawer opens: its buttons show and its switch arrow turns to the open side.
            Assert.True(PlayerLoopStandIn.RunUntil(() => down.buttons.activeInHierarchy && Mathf.Abs(Mathf.DeltaAngle(arrow.localEulerAngles.z, -135f)) < 1f, 300, 2), "the drawer does not open");

            LoginFlow.Click(LeftTop + "/attackModeBg_spr");
            LoginFlow.Find(LeftTop + "/attackmodepanel/itemGrid");
            PlayerLoopStandIn.RunFrames(10);
            // The map's enter message lists its modes, and the window shows a button for each.
            Assert.NotNull(GameObject.Find(LeftTop + "/attackmodepanel/itemGrid/101"));
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
