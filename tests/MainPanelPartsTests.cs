using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>The always-present parts of the main panel and the UI root after entering the game.</summary>
public class MainPanelPartsTests
{
    const string TopLeft = "UI/Camera/outputPanel/MainPanel/topLeftPanel/";

    /// <summary>
    /// The hero's head name comes from the head name pool, the experience bar is under the main panel, the task
    /// list's team tab shows the mini team, and a camp war left-panel message, sent as CampSystemPanelViewData sends
    /// it, loads its side panel into the dungeon tip beside the task list; a UI effect (as the new player panel shows
    /// its red packet) comes from the UI effect pool.
    /// </summary>
    [Fact]
    public void PartsAreInPlaceAfterEnteringTheGame()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.Equal("Hero", LoginFlow.Find("UI/Camera/sceneUIPanel/Hero").GetComponent<SceneHeadNameItemData>().name_lbl.text);
            Assert.NotNull(LoginFlow.Find("UI/Camera/outputPanel/MainPanel/bottomPanel/expControllerPrefab(Clone)").GetComponent<ExpController>());

            LoginFlow.Click(TopLeft + "leftTopControllerPrefab(Clone)/rolePanel_go/MiniTaskController_pref/teamTag_go");
            LoginFlow.Find(TopLeft + "miniTeamTipPrefab(Clone)/content_go");

            MsgDispatch.SendMsg(DataLibrary.CampSystemPanelViewData.CampSystem_UpdateLeftPanel, new CampWar.S_C_LeftPanel());
            Assert.NotNull(LoginFlow.Find(TopLeft + "leftTopControllerPrefab(Clone)/rolePanel_go/FBTipCtrl/mObj/LeftObj/campwarleftpanel(Clone)").GetComponent<CampWarLeftPanelView>());
            Assert.NotNull(Global.ShowUIEffectPanel("hongbao_effect", 10f));
            PlayerLoopStandIn.RunFrames(5);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
