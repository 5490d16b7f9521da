using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The windows the drawer and the main panel open by uid, after entering the game with the stand-in servers.</summary>
public class DrawerWindowTests
{
    const string Frame = "UI/Camera/Windows/FullShield(Clone)";

    /// <summary>
    /// From the entered main panel, each uid through SystemOpenUtil.OpenPanel, as its button calls it, opens
    /// its menu window with its view in the menu's content, and the menu's close_go closes it.
    /// </summary>
    [Fact]
    public void EachUidOpensItsWindowWithItsViewAndCloseGoClosesIt()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        servers.Game.OpenSystems = new[] { 1034, 1036, 1041, 1042, 1045, 1056, 1233, 10011 };
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        TextWriter captured = TextWriter.Synchronized(log);
        Console.SetOut(captured);
        // What the servers (on their own threads) and the program have written so far.
        Func<string> written = () => { lock (captured) return log.ToString(); };
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            // Message 222 opens the systems.
            Assert.True(PlayerLoopStandIn.RunUntil(() => SystemOpenUtil.CheckUIDOpen("1034"), 3000, 2));
            // A name in chat opens a player's details so (FriendAttributePanelView.ChaKan_Button).
            Ranking3DDetailData.OpenParam player = new Ranking3DDetailData.OpenParam { type = 0, roleid = 2, playerName = "Other", rank = -1 };
            foreach ((int uid, object param, string panel, Func<GameObject, Component> view, string request) in new (int, object, string, Func<GameObject, Component>, string)[]
            {
                (1034, null, "attributepanel", g => g.GetComponent<AttributeData>(), null),
                // The skill window's bars send each slot's skill (JiNengLan.SetJiNengLan).
                (1036, null, "skillpanel3d", g => g.GetComponent<SkillPanel3DData>(), "game: request 218 SkillUpgrade 104 ("),
                (1041, null, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>(), null),
                (1042, null, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>(), null),
                (1045, null, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>(), null),
                (1056, null, "emailpanelnew", g => g.GetComponent<EmailPanelNewView>(), "game: request 1004 ("),
                (1233, player, "ranking3ddetailpanel", g => g.GetComponent<Ranking3DDetailData>(), "game: request 117 ("),
            })
            {
                int sent = Count(written(), request);
                SystemOpenUtil.OpenPanel(uid, param);
                Assert.NotNull(view(LoginFlow.Find(Frame + "/Whole/AfMenuContent/" + panel + "(Clone)")));
                PlayerLoopStandIn.RunFrames(5);
                // The window's opening request reaches the game server.
                Assert.True(request == null || PlayerLoopStandIn.RunUntil(() => Count(written(), request) > sent, 1000, 2), request);
                if (uid == 1034)
                {
                    // The rows read their names: type 1 is HP, not one of the attack's ends (PropertyDefine).
                    AttributeData character = LoginFlow.Find(Frame + "/Whole/AfMenuContent/attributepanel(Clone)").GetComponent<AttributeData>();
                    Assert.EndsWith("HP", character.hpType.text);
                    Assert.EndsWith("Attack", character.atkType.text);
                }
                if (uid == 1036)
                {
                    // Each of the job's skills (_skill_type) shows in one slot only, and the main panel's bar holds none
                    // twice, nor does the list it places them from (SkillSort over the shared lockSkillLv).
                    int[] jobSkills = Array.ConvertAll(JsonDB.Get_jobskilldefDB(Global.mInterClient.mMainCharacter.mJob)._skill_type.Split('#', ';'), int.Parse);
                    SkillPanel3DData window = LoginFlow.Find(Frame + "/Whole/AfMenuContent/skillpanel3d(Clone)").GetComponent<SkillPanel3DData>();
                    Assert.Equal(jobSkills.OrderBy(id => id), window.skillParentsList.Select(p => p.GetComponentInChildren<SkillPanelItem3DData>().skillId).OrderBy(id => id));
                    RotaryContrillerView bar = UnityEngine.Object.FindObjectOfType<RotaryContrillerView>();
                    foreach (List<int> skills in new[] { bar.SkillSort(new List<int>(jobSkills)), bar.ButtonTrans.Take(8).Select(b => b.ButtonID).Where(id => id != 0).ToList() })
                        Assert.Equal(skills.Distinct().Count(), skills.Count);
                    // A click on the last slot shows that skill's name.
                    LoginFlow.Click(Frame + "/Whole/AfMenuContent/skillpanel3d(Clone)/skillParents/9/itemPrefab(Clone)/Btn_ClickSkill");
                    PlayerLoopStandIn.RunFrames(2);
                    string name = JsonDB.Get_skilldefDB(window.skillParentsList[9].GetComponentInChildren<SkillPanelItem3DData>().skillId)._t_name;
                    Assert.NotEmpty(name);
                    Assert.Equal(name, window.label_SkillName.text);
                }
                if (uid == 1233)
                {
                    // Team invite and copy ID before the player's profile has come (the stand-in server does not
                    // answer 117) do nothing and throw nothing.
                    foreach (string button in new[] { "Btn_ClickTeam", "Btn_ClickCopyButton" })
                        LoginFlow.Click(Frame + "/Whole/AfMenuContent/ranking3ddetailpanel(Clone)/" + button);
                    // The details' wing and pet tabs show that player's pages in the same menu.
                    foreach ((string tab, string page) in new[] { ("123303", "viewingwingpanel"), ("123304", "viewinghousepetpanel") })
                    {
                        LoginFlow.Click(Frame + "/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/itemParent_tf/" + tab + "/btn_spr");
                        LoginFlow.Find(Frame + "/Whole/AfMenuContent/" + page + "(Clone)");
                    }
                }

                LoginFlow.Click(Frame + "/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/close_go");
                PlayerLoopStandIn.RunFrames(2);
                Assert.Null(GameObject.Find(Frame));
                Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            }

            // The seven-day red packet is a window of its own, closed by its close button (HongBaoLogic).
            SystemOpenUtil.OpenPanel(10011);
            Assert.NotNull(LoginFlow.Find("UI/Camera/Windows/qitianhongbao").GetComponent<HongBaoData>());
            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 218 SevenDayRedPacket 0 ("), 1000, 2));
            LoginFlow.Click("UI/Camera/Windows/qitianhongbao/Btn_CloseClick");
            PlayerLoopStandIn.RunFrames(2);
            Assert.Null(GameObject.Find("UI/Camera/Windows/qitianhongbao"));
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            Console.SetOut(console);
                        servers.Dispose();
        }
    }

    static int Count(string text, string part)
    {
        return part == null ? 0 : (text.Length - text.Replace(part, "").Length) / part.Length;
    }
}
