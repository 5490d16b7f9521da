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
            // A skill bar slot given a skill's icon holds that skill, as the bar's shared list does (JiNengLan.SetIcon).
            JiNengLan slot = new GameObject("slot").AddComponent<JiNengLan>();
            slot.skillIcon = new GameObject("icon").AddComponent<UISprite>();
            slot.objLock1 = new GameObject("lock");
            slot.canZhuangbei = new GameObject("can");
            slot.label_canZhuangbei = new GameObject("label").AddComponent<UILabel>();
            int skill = int.Parse(JsonDB.Get_jobskilldefDB(Global.mInterClient.mMainCharacter.mJob)._skill_type.Split('#', ';')[0]);
            slot.SetIcon(skill);
            Assert.Equal(skill, slot.skillid);
            Assert.Equal(SkillLanType.Aldyeqip, slot.lanType);
            Assert.Equal(skill, RotaryContrillerView.skillLists[0]);
            PlayerLoopStandIn.RunFrames(5);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
