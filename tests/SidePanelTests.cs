using System;
using System.IO;
using System.Reflection;
using AllaNor;
using LogicLibrary;
using UnityEngine;
using Xunit;

/// <summary>The dungeon and activity side panels that FBTipCtrlLogic loads by name, after entering the game.</summary>
public class SidePanelTests
{
    /// <summary>
    /// Each name goes through the LoadLeftPanelAssetBundle (lower-cased, its bundle path, the panel load) of the
    /// logic that the dungeon tip placed beside the task list started; its callback adds the loaded prefab as the
    /// logic's callbacks do (Global.AddWidget: the left panels on the tip's left side, the top panels on the main
    /// panel's top panel), and the copy carries its view.
    /// </summary>
    [Fact]
    public void EachSidePanelLoadsFromItsBundleWithItsView()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            FBTipCtrlData tip = LoginFlow.Find("UI/Camera/outputPanel/MainPanel/topLeftPanel/leftTopControllerPrefab(Clone)/rolePanel_go/FBTipCtrl").GetComponent<FBTipCtrlData>();
            FBTipCtrlLogic logic = (FBTipCtrlLogic)tip.LogicUpdate.Target;
            MethodInfo load = typeof(FBTipCtrlLogic).GetMethod("LoadLeftPanelAssetBundle", BindingFlags.Instance | BindingFlags.NonPublic);
            Transform left = tip.LeftObj.transform;
            // The logic's own loads show the tip's content first (FBTipCtrl.mObj), which is hidden outside dungeons.
            tip.mObj.SetActive(true);
            Transform top = MainPanel._instance.topPanel;
            (string, Type, Transform)[] panels =
            {
                ("hotspringleftpanel", typeof(HotSpringLeftPanelData), left),
                ("fairymagichegemonyleftpanel", typeof(FairyMagicHegemonyLeftPanelData), left),
                ("threeboundaryduelleftpanel", typeof(ThreeBoundaryDuelLeftPanelData), left),
                ("panguleftpanel", typeof(PanguLeftPanelData), left),
                ("campwarleftpanel", typeof(CampWarLeftPanelView), left),
                ("secretbossleftpanel", typeof(SecretBossLeftPanelData), left),
                ("TumoBossLeftPanel", typeof(TumoBossLeftPanelView), left),
                ("worldbossleftpanel", typeof(WorldBossLeftPanelView), left),
                ("GodPowerLeftPanel", typeof(GodPowerLeftPanelView), left),
                ("immortalwarleftpanel", typeof(ImmortalWarLeftPanelData), left),
                ("immortalwartoppanel", typeof(ImmortalWarTopPanelData), top),
                ("guildwarleftpanel", typeof(GuildWarLeftPanelData), left),
                ("guildwartoppanel", typeof(GuildWarTopPanelData), top),
                ("weddingleftpanel", typeof(WeddingLeftPanelData), left),
                ("weddingtoppanel", typeof(WeddingTopPanelData), top),
            };
            foreach ((string name, Type view, Transform parent) in panels)
            {
                object added = null;
                LoadCallback done = (retVal, param) => added = typeof(Global).GetMethod("AddWidget").MakeGenericMethod(view).Invoke(null, new object[] { parent, retVal as GameObject });
                load.Invoke(logic, new object[] { name, done, 0 });

                Assert.True(PlayerLoopStandIn.RunUntil(() => added != null, 500, 2), name);
                Assert.True(((Component)added).gameObject.activeInHierarchy, name);
            }
            // A point row hidden by a non-positive flag and then shown with a time counts down from that time.
            ImmortalWarLeftPanelData war = left.GetComponentInChildren<ImmortalWarLeftPanelData>();
            war.InitLeftItem();
            ImmortalWarLeftItemData row = war.itemGrid_grid.GetComponentInChildren<ImmortalWarLeftItemData>();
            row.Init(new FuBenDisplayInfo.sLeftTipsInfo { nKey = row.id, nFlag = 0 });
            row.Init(new FuBenDisplayInfo.sLeftTipsInfo { nKey = row.id, nFlag = 1, strParam2 = "10" });
            PlayerLoopStandIn.RunFrames(1);
            Assert.StartsWith("10", row.counttime_lbl.text);
            // A tip of several '@' lines shows its countdown as given: one Update pass for all lines (FreshLabels).
            typeof(FBTipCtrlLogic).GetProperty("StringDesp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(logic, "Left |5| s@Go@Now");
            var labels = (System.Collections.Generic.Dictionary<int, UILabel>)typeof(FBTipCtrlLogic).GetField("AllLabels", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logic);
            Assert.Equal("Left 5 s", labels[0].text);
            PlayerLoopStandIn.RunFrames(5);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
