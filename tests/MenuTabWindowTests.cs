using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Windows that function icons' menus open by a tab's uid, after entering the game with the stand-in servers.</summary>
public class MenuTabWindowTests
{
    const string Icons = "UI/Camera/outputPanel/MainPanel/topRightPanel/littleMapPrefab(Clone)/iconsManagerData/FixGrid/";
    const string Frame = "UI/Camera/Windows/FullShield(Clone)";
    const string Tabs = Frame + "/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/";
    const string Content = Frame + "/Whole/AfMenuContent/";

    /// <summary>
    /// The auction icon's menu tab 1275 opens the shelve window, and the boss icon's menu tabs 123601-123604
    /// open the world, tumo, border and contract boss windows, each with its view in the menu's page; the
    /// frame's close button closes each menu.
    /// </summary>
    [Fact]
    public void EachMenuTabOpensItsWindowByItsUidAndTheMenuCloses()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            foreach (var menu in new[]
            {
                new { Icon = "0003_1160", First = "auctionbuypanel", Tabs = new[] { ("1275", "auctionshelvepanel", (Func<GameObject, Component>)(go => go.GetComponent<AuctionShelvePanelData>())) } },
                new { Icon = "0004_1236", First = "thisserverbosspanel", Tabs = new[]
                {
                    ("123601", "worldbosspanel", (Func<GameObject, Component>)(go => go.GetComponent<WorldBossPanelView>())),
                    ("123602", "tumobosspanel", (Func<GameObject, Component>)(go => go.GetComponent<TumoBossPanelView>())),
                    ("123603", "bianjingbosspanel", (Func<GameObject, Component>)(go => go.GetComponent<BianJingBossPanelView>())),
                    ("123604", "godpowerbosspanel", (Func<GameObject, Component>)(go => go.GetComponent<GodPowerBossPanelView>())),
                } },
            })
            {
                LoginFlow.Click(Icons + menu.Icon);
                LoginFlow.Find(Content + menu.First + "(Clone)");
                foreach ((string uid, string panel, Func<GameObject, Component> view) in menu.Tabs)
                {
                    LoginFlow.Click(Tabs + "itemParent_tf/" + uid + "/btn_spr");
                    GameObject window = LoginFlow.Find(Content + panel + "(Clone)");
                    Assert.NotNull(view(window));
                    Assert.Equal(uid, AfWindowMgrView.Instance.curWindow.curMainMenuUid);
                    // The stand-in lists a world boss for each nation 1-3: the page shows the hero's, and follows it.
                    if (uid == "123601" && Global.mInterClient.mMainCharacter.mNation <= 3)
                    {
                        LoginFlow.Find(Content + panel + "(Clone)/item_sv/item_tf/bossItem_pref(Clone)");
                        LoginFlow.Click(Content + panel + "(Clone)/attention_go");
                    }
                }
                LoginFlow.Click(Tabs + "close_go");
                PlayerLoopStandIn.RunFrames(2);
                Assert.Null(GameObject.Find(Frame));
            }
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
