using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AllaNor;
using GameActivity2;
using UnityEngine;
using Xunit;

/// <summary>The windows loaded by name outside UIManager's own callers, after entering the game with the stand-in servers.</summary>
public class GuildPageTests
{
    /// <summary>
    /// Entering loads the friendly tips under Windows; the guild activity window (opened as the activity icon
    /// 10076 opens it), given the server's tab list (window 61, talk 70), opens the help page in its panel_tf,
    /// and the rebate tab closes it and opens the rebate page there.
    /// </summary>
    [Fact]
    public void TheFriendlyTipsLoadOnEnteringAndTheGuildTabsOpenTheirPages()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.NotNull(LoginFlow.Find("UI/Camera/Windows/friendlytipspanel(Clone)").GetComponent<FriendlyTipsPanelData>());

            UIManager.GetInstance().Open("guildactivitypanel", 10076);
            GuildActivityPanelData window = LoginFlow.Find("UI/Camera/Windows/guildactivitypanel").GetComponent<GuildActivityPanelData>();
            S_C_GuildPrivilegeActList tabs = new S_C_GuildPrivilegeActList();
            tabs.list.Add(new GuildPrivilegeActListNode { nActType = 20136, sActName = "rebate" });
            tabs.list.Add(new GuildPrivilegeActListNode { nActType = 20134, sActName = "help" });
            MemoryStream body = new MemoryStream();
            ProtoBuf.Serializer.Serialize(body, tabs);
            body.Position = 0;
            MsgDispatch.SendMsg(InterMsg.InterProtocol.cResCommonLuaMsg, new Dictionary<object, object> { { "windowid", 61 }, { "talkid", 70 }, { "msg", body } });

            Transform pages = window.panel_tf;
            Assert.True(PlayerLoopStandIn.RunUntil(() => pages.Find("guildhelppanel") != null, 500, 2));
            Assert.NotNull(pages.Find("guildhelppanel").GetComponent<GuildHelpPanelData>());

            foreach (guildBtnData tab in window.btn_grid.GetComponentsInChildren<guildBtnData>())
                if (tab.mId == 20136)
                    tab.gameObject.SendMessage("OnClick");
            Assert.True(PlayerLoopStandIn.RunUntil(() => pages.Find("guildrebatepanel") != null && pages.Find("guildhelppanel") == null, 500, 2));
            Assert.NotNull(pages.Find("guildrebatepanel").GetComponent<GuildRebatePanelData>());
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }

    /// <summary>
    /// One-key apply with ten unapplied guilds listed before three already applied to sends seven requests,
    /// so no more than ten applications are pending; the join button, pressed while no row was ever selected,
    /// sends nothing.
    /// </summary>
    [Fact]
    public void OneKeyApplyCountsPendingApplicationsListedAfterTheOthers()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        FieldInfo joinHook = typeof(InterClient).GetField("__Hotfix0_JoinGuild", BindingFlags.Static | BindingFlags.NonPublic);
        List<string> sent = new List<string>();
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter();
        joinHook.SetValue(null, new XLua.__XLua_Gen_Delegate73((client, name, flags) => sent.Add((string)name)));
        try
        {
            List<InterMsg.InterGuild> guilds = new List<InterMsg.InterGuild>();
            for (int i = 0; i < 10; i++)
                guilds.Add(new InterMsg.InterGuild { mName = "open" + i });
            for (int i = 0; i < 3; i++)
            {
                guilds.Add(new InterMsg.InterGuild { mName = "applied" + i });
                Global.mInterClient.applyGuildNameList.Add("applied" + i);
            }
            GameObject go = new GameObject("guildpanel");
            go.SetActive(false);
            GuildPanelView view = go.AddComponent<GuildPanelView>();
            view.JoinClick(null);
            Assert.Empty(sent);
            typeof(GuildPanelView).GetField("unionInfos", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, guilds);

            view.ApplyClick(null);
            Assert.Equal(7, sent.Count);
            Object.DestroyImmediate(go);
        }
        finally
        {
            joinHook.SetValue(null, null);
            Global.mInterClient = savedClient;
        }
    }

    /// <summary>
    /// A destroyed auction shelve row's logic stops listening: the next row's awake message binds no stale logic.
    /// </summary>
    [Fact]
    public void ADestroyedShelveRowsLogicTakesNoLaterRow()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = new GameObject("shelveitem");
        go.AddComponent<AuctionShelveItemData>();
        Object.DestroyImmediate(go);

        GameObject next = new GameObject("shelveitem");
        next.SetActive(false);
        AuctionShelveItemData row = next.AddComponent<AuctionShelveItemData>();
        AllaNor.MsgDispatch.SendMsg("AuctionShelveItemLogic_Awake", row, true);
        Assert.Null(row.LogicInitData);
        Object.DestroyImmediate(next);
    }

    /// <summary>
    /// The guild hall given the guild's info below the maximum level shows its donation against the next level's.
    /// </summary>
    [Fact]
    public void TheGuildHallShowsTheExperienceOfAGuildBelowTheMaximumLevel()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mGuildName = "guild" };
        Global.mInterClient.mGuildList["guild"] = new InterMsg.InterGuild { mName = "guild", mLevel = 1, mDonation = 30, mNextLevelDonation = 120 };
        JsonDB.Guild_levelDBDict[2] = new Guild_levelDB { _level = 2 };
        try
        {
            GameObject go = new GameObject("unionhallpanel");
            go.SetActive(false);
            UnionHallPanelData hall = go.AddComponent<UnionHallPanelData>();
            hall.name_lbl = new GameObject("name_lbl").AddComponent<UILabel>();
            hall.level_lbl = new GameObject("level_lbl").AddComponent<UILabel>();
            hall.exp_lbl = new GameObject("exp_lbl").AddComponent<UILabel>();
            hall.exp_spr = new GameObject("exp_spr").AddComponent<UISprite>();
            hall.infoRp_go = hall.welfareRp_go = hall.activityRp_go = hall.interiorRp_go = hall.donationRp_go = new GameObject("rp");

            typeof(UnionHallPanelData).GetMethod("GetmUnionInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hall, new object[] { null });
            Assert.Equal("30/120", hall.exp_lbl.text);
            Assert.Equal(0.25f, hall.exp_spr.fillAmount);
            Object.DestroyImmediate(go);
        }
        finally
        {
            JsonDB.Guild_levelDBDict.Remove(2);
            Global.mInterClient = savedClient;
        }
    }
}
