using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The world boss page's nation tabs, after entering the game with the stand-in servers.</summary>
public class WorldBossNationTests
{
    const string Icons = "UI/Camera/outputPanel/MainPanel/topRightPanel/littleMapPrefab(Clone)/iconsManagerData/FixGrid/";
    const string Tabs = "UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/";
    const string Page = "UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuContent/worldbosspanel(Clone)";

    /// <summary>
    /// The boss icon's menu tab 123601 opens the world boss page on the hero's nation; a click on another
    /// nation's tab (nationN_go, NationNClick) lists that nation's boss in the page's first row.
    /// </summary>
    [Fact]
    public void AnotherNationsTabListsThatNationsBoss()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            LoginFlow.Click(Icons + "0004_1236");
            LoginFlow.Find("UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuContent/thisserverbosspanel(Clone)");
            // Its world boss tab (WorldBossPanelData), given the world_boss rows 1-3 on floor 1 (their level) as
            // NewBossViewData.UpdateWorldBossData hands them on, selects that floor and lists its three bosses.
            WorldBossPanelData tab = LoginFlow.Find("UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuContent/thisserverbosspanel(Clone)/panelParent_tf/WorldBossPanel_pref(Clone)").GetComponent<WorldBossPanelData>();
            WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo list = new WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo();
            for (int id = 1; id <= 3; id++)
            {
                JsonDB.Get_WorldBossDB(id)._level = 1;
                list.WorldBossInfo.Add(new WorldBoss.sWorldBossInfo { nWorldBossID = id, nRemainHp = 10000 });
            }
            AllaNor.MsgDispatch.SendMsg("NewBossViewData_World_Boss_Data", list, false);
            PlayerLoopStandIn.RunFrames(5);
            Assert.Equal(new[] { 1, 2, 3 }, System.Array.ConvertAll(tab.buttonsParent_grid.GetComponentsInChildren<WorldBossPanelItemData>(), row => row.mDB._id));
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            for (int id = 1; id <= 3; id++)
            {
                JsonDB.Get_WorldBossDB(id)._level = 60;
            }
            LoginFlow.Click(Tabs + "itemParent_tf/123601/btn_spr");
            string row = Page + "/item_sv/item_tf/bossItem_pref(Clone)";
            // The page's boss list (WorldBoss 100) comes back in its first frames; the page then shows the hero's
            // nation, which has no boss where the hero is of nation 4.
            LoginFlow.Find(Page);
            PlayerLoopStandIn.RunFrames(30);
            int hero = Global.mInterClient.mMainCharacter.mNation;
            int other = hero == 1 ? 2 : 1;
            LoginFlow.Click(Page + "/nation" + other + "_go");
            Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(row) != null
                && GameObject.Find(row).GetComponent<bossItemView>().GetWorldBossDB()._country == other, 300, 2),
                "the first row does not show nation " + other + "'s boss");
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            // The kill-devil page (tab 123602) without its config entry 1 opens with its buttons wired.
            KillDevilCfgDB killDevil = JsonDB.Get_KillDevilCfgDB(1);
            JsonDB.KillDevilCfgDBDict.Remove(1);
            LoginFlow.Click(Tabs + "itemParent_tf/123602/btn_spr");
            TumoBossPanelView tumo = LoginFlow.Find("UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuContent/tumobosspanel(Clone)").GetComponent<TumoBossPanelView>();
            JsonDB.KillDevilCfgDBDict[1] = killDevil;
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            Assert.NotNull(UIEventListener.Get(tumo.help_go).onClick);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
