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
        }
        finally
        {
            servers.Dispose();
        }
    }
}
